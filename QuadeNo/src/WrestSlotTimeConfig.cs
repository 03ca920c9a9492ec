/*
 * Holds daily opening windows grouped by type, each with a start hour and minute, a duration and
 * an interval, and checks them against the server clock. Lists enter the shared allItems cache
 * either all at once from LoadConfigFromText or per type, on first request, from the SQLite table
 * in GetWrestSlotTimeListById; either way they end up sorted by start time. The public queries go
 * through GetWrestSlotTimeListById and compare only the time of day, so the day change is handled
 * by wrapping rather than by dates.
 */
using System;
using System.Collections.Generic;
using QuadeNo;

public class WrestSlotTimeConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Maps type to its windows sorted by start time; a type already present here is never read
    /// from the database.
    /// </summary>
    Dictionary<uint, List<WrestSlotTimeTemplate>> allItems = new Dictionary<uint, List<WrestSlotTimeTemplate>>();

    public WrestSlotTimeConfig(string name) : base(name) { }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
            return false;

        // Reloading replaces every cached type. Hours are stored as read, with no zone shift.
        allItems.Clear();
        int count = config.GetCount();
        for (int i = 0; i < count; i++)
        {
            WrestSlotTimeTemplate newData = new WrestSlotTimeTemplate();
            // uint.Parse throws on an empty, negative or non-numeric cell, and the exception is
            // not caught here.
            newData.m_type = uint.Parse(config.GetString(i, "类型"));
            newData.beginHour = uint.Parse(config.GetString(i, "时"));
            newData.beginMinute = uint.Parse(config.GetString(i, "分"));
            newData.lastTime = uint.Parse(config.GetString(i, "持续时长"));
            newData.intervalTime = uint.Parse(config.GetString(i, "间隔时长"));

            if (!allItems.ContainsKey(newData.m_type))
            {
                allItems[newData.m_type] = new List<WrestSlotTimeTemplate>();
            }
            allItems[newData.m_type].Add(newData);
        }

        foreach (uint key in allItems.Keys)
        {
            List<WrestSlotTimeTemplate> list = allItems[key];
            if (list.Count < 2)
                continue;

            // Exchange sort by hour, then minute: each later entry that starts earlier is swapped
            // into slot i, so after the inner loop slot i holds the earliest remaining window.
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (list[i].beginHour > list[j].beginHour ||
                       (list[i].beginHour == list[j].beginHour && list[i].beginMinute > list[j].beginMinute))
                    {
                        WrestSlotTimeTemplate temp = list[i];
                        list[i] = list[j];
                        list[j] = temp;
                    }
                }
            }
        }

        return true;
    }

    private int SortByTime(WrestSlotTimeTemplate a, WrestSlotTimeTemplate b)
    {
        // Comparison for List.Sort. Within one hour, the minute difference is taken in uint and
        // cast back to int, which still gives a negative result: 10 - 30 wraps to 4294967276, and
        // the cast yields -20.
        if (a.beginHour > b.beginHour) return 1;
        else if (a.beginHour == b.beginHour) return (int)(a.beginMinute - b.beginMinute);
        return -1;
    }

    public WrestSlotTimeTemplate GetNearestNextWrestSlotOpenTimeByType(uint id = 1)
    {
        List<WrestSlotTimeTemplate> list = GetWrestSlotTimeListById(id);
        if (list == null || list.Count == 0)
        {
            return null;
        }

        uint severTime = LocalServerTimeManager.Instance.GetNowTime();
        DateTime severDateTime = LocalServerTimeManager.ConvertIntDateTime(severTime);
        // Reduced to seconds since midnight of the converted server time; for example, 13:05:10
        // gives 47110.
        severTime = (uint)(severDateTime.Hour * 3600 + severDateTime.Minute * 60 + severDateTime.Second);
        for (int i = 0; i < list.Count; ++i)
        {
            WrestSlotTimeTemplate item = list[i];
            // Window end in seconds. A window that is still open is returned too: 12:00 with a
            // lastTime of 3600 ends at 46800 and is still chosen at exactly 13:00.
            uint itemTime = item.beginHour * 3600 + item.beginMinute * 60 + item.lastTime;
            if (severTime <= itemTime)
            {
                return item;
            }
        }
        // Every window of the day has ended, so the earliest one, which opens on the next day, is
        // returned.
        return list[0];
    }

    public WrestSlotTimeTemplate GetWrestSlotTimeById(uint id)
    {
        List<WrestSlotTimeTemplate> list = GetWrestSlotTimeListById(id);
        if (list == null)
        {
            return null;
        }

        // Works in whole minutes: lastTime is truncated to minutes, and the seconds of the current
        // time are ignored.
        DateTime severDateTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        foreach (WrestSlotTimeTemplate item in list)
        {
            uint endMinuteLeftover = (item.beginMinute + item.lastTime / 60) % 60;
            uint endMinuteQuotient = (item.beginMinute + item.lastTime / 60) / 60;
            // Example: 23:30 with a lastTime of 3600 gives 30 + 60 = 90 minutes, so the leftover
            // is 30, the quotient 1 and endHour 0. That is below 23, so it takes the midnight
            // branch. By contrast, 12:00 with 5400 ends at 13:30 and matches from 12:00 to 13:29.
            uint endHour = (item.beginHour + endMinuteQuotient) % 24;
            if (endHour >= item.beginHour)
            {
                if (item.beginHour < severDateTime.Hour || (item.beginHour == severDateTime.Hour && item.beginMinute <= severDateTime.Minute))
                {
                    if (endHour > severDateTime.Hour || (endHour == severDateTime.Hour && endMinuteLeftover > severDateTime.Minute))
                    {
                        return item;
                    }
                }
            }
            else
            {
                // Window crossing midnight: now must be at or after the start, or before the end.
                if (item.beginHour < severDateTime.Hour || (item.beginHour == severDateTime.Hour && item.beginMinute <= severDateTime.Minute)
                    || endHour > severDateTime.Hour || (endHour == severDateTime.Hour && endMinuteLeftover > severDateTime.Minute))
                {
                    return item;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// True when the current time of day falls in [start, start + lastTime) for any window of this
    /// type. An end past 86400 also covers the time after midnight up to end - 86400.
    /// </summary>
    public bool CheckIsOpen(uint type)
    {
        List<WrestSlotTimeTemplate> list = GetWrestSlotTimeListById(type);
        if (list == null || list.Count == 0)
        {
            return false;
        }

        DateTime severDateTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        // Unlike GetWrestSlotTimeById, this compares seconds. Example: 23:00 with a lastTime of
        // 7200 ends at 90000; at 00:30 the current time is 1800, and 1800 + 86400 = 88200 is below
        // 90000, so the window counts as open.
        uint severTime = (uint)(severDateTime.Hour * 3600 + severDateTime.Minute * 60 + severDateTime.Second);
        for (int i = 0; i < list.Count; ++i)
        {
            uint beginTime = list[i].beginHour * 3600 + list[i].beginMinute * 60;
            uint endTime = beginTime + list[i].lastTime;
            if ((severTime >= beginTime && severTime < endTime) || severTime + 86400 < endTime)
            {
                return true;
            }
        }
        return false;
    }

    List<WrestSlotTimeTemplate> GetWrestSlotTimeListById(uint id)
    {
        // Type 0 is treated as no type and is never looked up.
        if (id == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            // The column name is stored Base64-encoded in the table, so the query encodes it the
            // same way; the id is inserted as a quoted value.
            var res = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("类型"), id));
            if (null == res)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (false == res.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            try
            {
                List<WrestSlotTimeTemplate> list = null;
                while (res.Read())
                {
                    // Called for every row, but the ordinal map is built only on the first call.
                    InitColumnNameToIndexDict(res);
                    WrestSlotTimeTemplate newData = new WrestSlotTimeTemplate();
                    newData.m_type = uint.Parse(res.GetString(columnNameToIndexDict["类型"]));
                    int hour = int.Parse(res.GetString(columnNameToIndexDict["时"]));
                    // Only this database path shifts the hour by the zone value into the range 0
                    // to 23. C# % keeps the sign of the dividend, hence the + 24: hour 2 with zone
                    // 8 gives (2 - 8) % 24 = -6, which becomes 18.
                    newData.beginHour = (uint)(((hour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
                    newData.beginMinute = uint.Parse(res.GetString(columnNameToIndexDict["分"]));
                    newData.lastTime = uint.Parse(res.GetString(columnNameToIndexDict["持续时长"]));
                    newData.intervalTime = uint.Parse(res.GetString(columnNameToIndexDict["间隔时长"]));

                    if (!allItems.ContainsKey(newData.m_type))
                    {
                        list = new List<WrestSlotTimeTemplate>();
                        allItems[newData.m_type] = list;
                    }
                    else
                        list = allItems[newData.m_type];

                    list.Add(newData);
                }
                res.Close();
                if (list != null)
                {
                    // list is the last list rows were added to, which is the requested type
                    // because the query filters on it.
                    list.Sort(SortByTime);
                }
            }
            catch (Exception e)
            {
                // Any parse or read failure is logged and returns null for this call.
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        // Loaded rows are sorted by their shifted start time, like those from LoadConfigFromText.
        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        // The ordinals are cached once in the inherited map, keyed by the readable column names,
        // and reused for every later reader of this config.
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
            columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
            columnNameToIndexDict.Add("持续时长", reader.GetOrdinal(Utility.Base64Encode("持续时长")));
            columnNameToIndexDict.Add("间隔时长", reader.GetOrdinal(Utility.Base64Encode("间隔时长")));
        }

    }

}

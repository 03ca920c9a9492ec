/*
 * Groups timed reward windows by id and answers which window the current server time is in or
 * which comes next. Windows reach the cache either from text through FxConfig, ordered by an
 * in-place exchange sort, or lazily from SQLite in GetTimingRewardListById, which also shifts each
 * hour by GetZoneValue and sorts with SortByTime. IsInWindow tests one clock time against one
 * window, and GetTimingRewardById and GetNextTimingRewardById read the current time from
 * LocalServerTimeManager and walk the sorted list for an id.
 */
using UnityEngine;
using QuadeNo;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class TimingRewardbase
{
    // 枚举
    public uint id;
    // 最小领取时间
    public uint minHour;
    public uint minMinute;
    // 最大领取时间
    public uint maxHour;
    public uint maxMinute;
    // 固定掉落
    public uint fixedLoot;
    // 额外掉落
    public uint additionalLoot;
}

public class TimingRewardConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by the 枚举 value; each list is kept in ascending start time by whichever loader filled
    /// it.
    /// </summary>
    private Dictionary<uint, List<TimingRewardbase>> allItems = new Dictionary<uint, List<TimingRewardbase>>();

    public TimingRewardConfig(string name) : base(name)
    {

    }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        allItems.Clear();
        for(int i = 0; i < config.GetCount(); i++)
        {
            TimingRewardbase template = new TimingRewardbase();
            template.id = uint.Parse(config.GetString(i, "枚举"));
            template.minHour = uint.Parse(config.GetString(i, "最小领取时间小时"));
            template.minMinute = uint.Parse(config.GetString(i, "最小领取时间分钟"));
            template.maxHour = uint.Parse(config.GetString(i, "最大领取时间小时"));
            template.maxMinute = uint.Parse(config.GetString(i, "最大领取时间分钟"));
            template.fixedLoot = uint.Parse(config.GetString(i, "固定掉落"));
            template.additionalLoot = uint.Parse(config.GetString(i, "额外掉落"));
            // Rows sharing an id gather into one list in read order before the sort below.
            if (!allItems.ContainsKey(template.id))
            {
                allItems[template.id] = new List<TimingRewardbase>();
            }
            allItems[template.id].Add(template);
        }

        foreach (uint key in allItems.Keys)
        {
            List<TimingRewardbase> list = allItems[key];
            if (list.Count < 2)
            {
                continue;
            }
            // Exchange sort: after pass i, position i holds the earliest start among positions i
            // and later, comparing hour then minute. Example: starts 12:00, 08:30, 08:10 end as
            // 08:10, 08:30, 12:00. Hours here are used as written, with no zone shift.
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (list[i].minHour > list[j].minHour ||
                        (list[i].minHour == list[j].minHour && list[i].minMinute > list[j].minMinute))
                    {
                        // 交换
                        TimingRewardbase temp = list[i];
                        list[i] = list[j];
                        list[j] = temp;
                    }
                }
            }
        }
        return true;
    }

    // 比较时间大小
    private int SortByTime(TimingRewardbase a, TimingRewardbase b)
    {
        // Compares start hour, then start minute, so List.Sort orders windows by ascending start;
        // equal starts compare as 0.
        if (a.minHour > b.minHour)
        {
            return 1;
        }
        else if (a.minHour == b.minHour)
        {
            return (int)(a.minMinute - b.minMinute);
        }
        return -1;
    }

    // 判断时间是否在领取时间段内（结束小时小于开始小时表示跨越午夜）
    public static bool IsInWindow(TimingRewardbase r, uint hour, uint minute)
    {
        // Both bounds are exclusive: a time equal to the start or end minute counts as outside.
        // Example: for 22:00 to 02:00, 23:15 is inside through afterStart, 01:00 through
        // beforeEnd, and 12:00 fails both; for 08:00 to 10:00, 09:00 needs both to hold.
        bool afterStart = r.minHour < hour || (r.minHour == hour && r.minMinute < minute);
        bool beforeEnd = r.maxHour > hour || (r.maxHour == hour && r.maxMinute > minute);
        // Equal start and end hours take the same-day rule, so such a window covers only the
        // minutes between its bounds.
        if (r.maxHour < r.minHour)
        {
            return afterStart || beforeEnd;
        }
        return afterStart && beforeEnd;
    }

    /// <summary>
    /// Takes the first window that contains now or starts at or after now; if none does, index
    /// stays 0, wrapping to the day's first window. hasGet then moves one window on, from the last
    /// back to the first. Example: windows 08:00-10:00, 12:00-14:00, 20:00-23:00; at 11:00 the loop
    /// stops at index 1, and hasGet returns the 20:00 window; at 23:30 nothing matches, index stays
    /// 0 and hasGet gives index 1.
    /// </summary>
    public TimingRewardbase GetNextTimingRewardById(uint id, bool hasGet)
    {
        List<TimingRewardbase> timingRewardList = GetTimingRewardListById(id);
        if (timingRewardList == null)
        {
            return null;
        }
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        DateTime datetime = LocalServerTimeManager.ConvertIntDateTime(now);
        int index = 0;
        int count = timingRewardList.Count;
        for (int i = 0; i < count; i++)
        {
            TimingRewardbase timingReward = timingRewardList[i];
            if (IsInWindow(timingReward, (uint)datetime.Hour, (uint)datetime.Minute))
            {
                //当前时间在领取时间段内
                index = i;
                break;
            }
            else if (timingReward.minHour > (uint)datetime.Hour || (timingReward.minHour == (uint)datetime.Hour && timingReward.minMinute >= (uint)datetime.Minute))
            {
                //当前时间小于领取时间段
                index = i;
                break;
            } 
        }
        // Handles a last window that crosses midnight. Example: windows 08:00-10:00 and
        // 22:00-02:00 at 01:00: the loop stops at index 0 because 08:00 starts after now, but the
        // last window contains 01:00, so index becomes 1.
        if (count > 0 && IsInWindow(timingRewardList[count - 1], (uint)datetime.Hour, (uint)datetime.Minute))
        {
            index = count - 1;
        }
        if (hasGet)
        {
            if (index < timingRewardList.Count - 1)
            {
                index++;
            }
            else
            {
                index = 0;
            }
        }
        return timingRewardList[index];
    }

    /// <summary>
    /// Returns the first window in start order that contains the current time, or null when none
    /// does or the list could not be loaded.
    /// </summary>
    public TimingRewardbase GetTimingRewardById(uint id)
    {
        List<TimingRewardbase> timingRewardList = GetTimingRewardListById(id);
        if (timingRewardList == null)
        {
            return null;
        }
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        DateTime datetime = LocalServerTimeManager.ConvertIntDateTime(now);
        foreach (TimingRewardbase timingReward in timingRewardList)
        {
            if (IsInWindow(timingReward, (uint)datetime.Hour, (uint)datetime.Minute))
            {
                return timingReward;
            }
        }
        return null;
    }

    /// <summary>
    /// Database rows are appended in the order returned, then sorted by start time.
    /// </summary>
    public List<TimingRewardbase> GetTimingRewardListById(uint id)
    {
        // Only ids missing from the cache are queried, so lists already loaded by
        // LoadConfigFromText are returned as stored, without the zone shift. A null reader, no
        // rows or a parse exception returns null and is logged.
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("枚举"), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                reader.Close();
                return null;
            }
            try
            {
                List<TimingRewardbase> list = null;
                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    TimingRewardbase template = new TimingRewardbase();
                    template.id = uint.Parse(reader.GetString(columnNameToIndexDict["枚举"]));
                    int minHour = int.Parse(reader.GetString(columnNameToIndexDict["最小领取时间小时"]));
                    // Subtracts the zone value and wraps into 0 to 23; C# % can yield a negative
                    // result, so 24 is added before the second %. Example: stored 2 with zone
                    // value 8 gives (2 - 8) % 24 = -6, then 18, then 18.
                    template.minHour = (uint)(((minHour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
                    template.minMinute = uint.Parse(reader.GetString(columnNameToIndexDict["最小领取时间分钟"]));
                    int maxHour = int.Parse(reader.GetString(columnNameToIndexDict["最大领取时间小时"]));
                    // The same wrap applies to the end hour, so a window can end at a smaller hour
                    // than it starts after the shift. Such a window is treated as crossing midnight.
                    template.maxHour = (uint)(((maxHour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
                    template.maxMinute = uint.Parse(reader.GetString(columnNameToIndexDict["最大领取时间分钟"]));
                    template.fixedLoot = uint.Parse(reader.GetString(columnNameToIndexDict["固定掉落"]));
                    template.additionalLoot = uint.Parse(reader.GetString(columnNameToIndexDict["额外掉落"]));
                    // The list is looked up by the parsed id, so all rows for the queried id land
                    // in the same list that the sort below receives.
                    if (!allItems.ContainsKey(template.id))
                    {
                        list = new List<TimingRewardbase>();
                        allItems[template.id] = list;
                    }
                    else
                    {
                        list = allItems[template.id];
                    }
                    list.Add(template);
                }
                // list stays null only when no row was read. Sorting after the shift matters
                // because wrapping can reorder starts: stored 2 and 10 with zone value 8 become 18
                // and 2.
                if (list != null)
                {
                    list.Sort(SortByTime);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                // Rows parsed before the exception stay cached under the id, so a later call
                // returns them without querying.
                return null;
            }
        }
        return allItems[id];
    }
    
    /// <summary>
    /// Maps each readable column name to its ordinal through the Base64-encoded header; built once
    /// per instance.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("最小领取时间小时", reader.GetOrdinal(Utility.Base64Encode("最小领取时间小时")));
            columnNameToIndexDict.Add("最小领取时间分钟", reader.GetOrdinal(Utility.Base64Encode("最小领取时间分钟")));
            columnNameToIndexDict.Add("最大领取时间小时", reader.GetOrdinal(Utility.Base64Encode("最大领取时间小时")));
            columnNameToIndexDict.Add("最大领取时间分钟", reader.GetOrdinal(Utility.Base64Encode("最大领取时间分钟")));
            columnNameToIndexDict.Add("固定掉落", reader.GetOrdinal(Utility.Base64Encode("固定掉落")));
            columnNameToIndexDict.Add("额外掉落", reader.GetOrdinal(Utility.Base64Encode("额外掉落")));
        }
    }
}

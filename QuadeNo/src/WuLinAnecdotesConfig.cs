/*
 * Serves a random anecdote (ID, title, text, type) from a database table, avoiding ones already
 * shown. LoadConfigFromText loads nothing; the table is read into allItems on the first call to
 * GetAllWuLinAnecdotes. GetOneAnecdoteTemplate keeps the shown IDs, each with the server time it
 * was shown, as a JSON object in PlayerPrefs. It resets that history when needed, draws an unshown
 * ID and saves the history back.
 */
using System;
using System.Collections.Generic;
using QuadeNo;
using UnityEngine;

[Serializable]
public class WuLinAnecdotesTemplate
{
    public uint m_ID;
    public string m_Title;
    public string m_Info;
    public string m_type;

    public WuLinAnecdotesTemplate()
    {
    }
}

public class WuLinAnecdotesConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Anecdotes keyed by ID; a later row with the same ID replaces the earlier one.
    /// </summary>
    Dictionary<uint, WuLinAnecdotesTemplate> allItems = new Dictionary<uint, WuLinAnecdotesTemplate>();
    /// <summary>
    /// Maps each shown anecdote ID to the server time it was shown; rebuilt from PlayerPrefs on
    /// every draw.
    /// </summary>
    Dictionary<uint, uint> allAnecdotesInfos = new Dictionary<uint, uint>();

    public WuLinAnecdotesConfig(string name) : base(name) { }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public Dictionary<uint, WuLinAnecdotesTemplate> GetAllWuLinAnecdotes()
    {
        GetAllDBData();
        return allItems;
    }

    void GetAllDBData()
    {
        // The table is read only while the cache is empty, so a failed or empty read is tried
        // again on the next call.
        if (allItems.Count == 0)
        {
            var res = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0}", configName));
            if (null == res)
            {
                UnityEngine.Debug.LogError(configName + " not found!");
                return;
            }

            if (false == res.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found!");
                return;
            }

            try
            {
                while (res.Read())
                {
                    InitColumnNameToIndexDict(res);
                    WuLinAnecdotesTemplate newData = new WuLinAnecdotesTemplate();
                    newData.m_ID = uint.Parse(res.GetString(columnNameToIndexDict["ID"]));
                    newData.m_Title = res.GetString(columnNameToIndexDict["标题"]);
                    newData.m_Info = res.GetString(columnNameToIndexDict["内容"]);
                    newData.m_type = res.GetString(columnNameToIndexDict["类型"]);
                    allItems[newData.m_ID] = newData;
                }
                res.Close();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! Exception: " + e.ToString());
            }
        }
    }

    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("标题", reader.GetOrdinal(Utility.Base64Encode("标题")));
            columnNameToIndexDict.Add("内容", reader.GetOrdinal(Utility.Base64Encode("内容")));
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
        }
    }

    public WuLinAnecdotesTemplate GetOneAnecdoteTemplate()
    {
        GetAllWuLinAnecdotes();
        if (allItems == null)
        {
            return null;
        }

        allAnecdotesInfos = new Dictionary<uint, uint>();
        string sAnecdotesInfo = PlayerPrefs.GetString(Consts.WULIN_ANECDOTES);
        // An empty string means nothing has been shown yet. A string that is not a JSON object of
        // numbers makes the method return null.
        if (sAnecdotesInfo != string.Empty)
        {
            try
            {
                foreach (KeyValuePair<string, object> kv in (Dictionary<string, object>)MiniJSON.jsonDecode(sAnecdotesInfo))
                {
                    allAnecdotesInfos.Add(uint.Parse(kv.Key), Convert.ToUInt32(kv.Value));
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Json decode error. String: " + allAnecdotesInfos + ". Exception: " + e);
                allAnecdotesInfos.Clear();
                return null;
            }
        }

        // canClear turns false as soon as one entry's day start differs from today's, and a false
        // value leads to the clear below.
        bool canClear = true;
        if (allAnecdotesInfos.Count > 0)
        {
            foreach (uint item in allAnecdotesInfos.Values)
            {
                uint zeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(item);
                uint nowZeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
                if (zeroStamp != nowZeroStamp)
                {
                    canClear = false;
                    break;
                }
            }
        }

        // The history restarts when it holds an entry from another day or has as many entries as
        // there are anecdotes; for example, with 5 anecdotes and 5 entries from today, it is
        // cleared.
        if (!canClear || allAnecdotesInfos.Count >= allItems.Count)
        {
            allAnecdotesInfos.Clear();
        }

        System.Random random = new System.Random();
        bool isFind = false;
        uint templateId = 0;
        while (!isFind)
        {
            // Draws from 1 to Count inclusive until an ID absent from the history comes up. With 5
            // anecdotes and a history of {1, 3}, only 2, 4 or 5 ends the loop.
            int id = random.Next(1, allItems.Count + 1);
            if (!allAnecdotesInfos.ContainsKey((uint)id))
            {
                isFind = true;
                templateId = (uint)id;
                // The draw is recorded with the current server time before it is checked against
                // allItems.
                allAnecdotesInfos[(uint)id] = LocalServerTimeManager.Instance.GetNowTime();
            }
        }

        PlayerPrefs.SetString(Consts.WULIN_ANECDOTES, MiniJSON.jsonEncode(allAnecdotesInfos));
        if (allItems.ContainsKey(templateId))
        {
            return allItems[templateId];
        }

        // Reached when the drawn number is not an ID in allItems, for example when the IDs do not
        // run from 1 to Count.
        return null;
    }
}

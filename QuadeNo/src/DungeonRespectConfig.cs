/*
 * Supplies an atlas, sprite and text message from a SQLite table, either from a pool chosen by the
 * current date or from one entry tied to a dungeon level. GetAllData loads lazily on first use,
 * splitting rows into allItems, keyed by ID with 0 as the general pool, and allDungeonItems, keyed
 * by a nonzero level column. Each getter copies the atlas and sprite, picks one localized text at
 * random and returns a fresh DungeonRespectBase. The score field carries state between calls to
 * ration the date-specific message.
 */
using QuadeNo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Stored entries hold every candidate in texts; copies returned by the getters fill only text.
/// </summary>
public class DungeonRespectBase
{
    public List<string> texts;
    public string atlas;
    public string spriteName;
    public string text;
}

public class DungeonRespectConfig : QuadeNoConfigBase
{
    public Dictionary<uint, List<DungeonRespectBase>> allItems = new Dictionary<uint, List<DungeonRespectBase>>();
    public Dictionary<uint, DungeonRespectBase> allDungeonItems = new Dictionary<uint, DungeonRespectBase>();

    /// <summary>
    /// Starts at 5, so the first call on a day that has its own entry always takes it; each
    /// fallback pick adds one and a date pick resets it to 0.
    /// </summary>
    private uint score = 5;

    public DungeonRespectConfig(string name) : base(name)
    {
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public DungeonRespectBase GetDungeonRespect()
    {
        if (allItems.Count == 0)
            GetAllData();

        if (allItems.Count == 0)
            return null;

        DateTime time = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        // For example, 7 March gives 3*100+7 = 307, matching IDs written as month then day.
        uint key = (uint)(time.Month * 100 + time.Day);    //根据日期进行初始化4位数

        if (allItems.ContainsKey(key))
        {
            // Once the date text has been shown, it comes back only through the RandomChecker roll
            // until five fallback picks push score back to 5.
            if(score >= 5 || UIHelper.RandomChecker(3000))
            {
                DungeonRespectBase orignData = allItems[key][0];
                // Only the first entry stored under the date key is used; Random.Range with int
                // bounds excludes the upper bound, so index stays within texts.
                int index = UnityEngine.Random.Range(0, orignData.texts.Count);     //从对应日期的多个随机文本中抽一个
                DungeonRespectBase data = new DungeonRespectBase();
                data.atlas = orignData.atlas;
                data.spriteName = orignData.spriteName;
                data.text = orignData.texts[index];

                score = 0;
                return data;
            }
        }

        // Reached when the date has no entry or the roll fails; picks a random entry from ID 0,
        // then a random text from that entry.
        List<DungeonRespectBase> list = allItems[0];
        int respectID = UnityEngine.Random.Range(0, list.Count);
        DungeonRespectBase tempData = list[respectID]; 
        int randomIdx = UnityEngine.Random.Range(0, tempData.texts.Count);
        DungeonRespectBase returnData = new DungeonRespectBase();
        returnData.atlas = tempData.atlas;
        returnData.spriteName = tempData.spriteName;
        returnData.text = tempData.texts[randomIdx];

        score++;

        return returnData;
    }

    public DungeonRespectBase GetDungeonMainRespect(uint dungeonMainId)
    {
        if (allDungeonItems.Count == 0)
            GetAllData();

        // Unlike GetDungeonRespect, no date or score check applies here: every call picks a random
        // text for that level.
        if (allDungeonItems.Count == 0 || !allDungeonItems.ContainsKey(dungeonMainId))
            return null;

        DungeonRespectBase orignData = allDungeonItems[dungeonMainId];
        int index = UnityEngine.Random.Range(0, orignData.texts.Count);
        DungeonRespectBase data = new DungeonRespectBase
        {
            atlas = orignData.atlas,
            spriteName = orignData.spriteName,
            text = orignData.texts[index]
        };

        return data;
    }

    private void GetAllData()
    {
        Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));

        if (reader == null)
        {
            return;
        }

        if (!reader.HasRows)
        {
            return;
        }

        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);

                string textJson = reader.GetString(columnNameToIndexDict["文本TC"]);
                ArrayList dataTC = MiniJSON.jsonDecode(textJson) as ArrayList;
                // Rows with an empty or undecodable text list are skipped before their ID is read.
                if (dataTC == null || dataTC.Count == 0)
                    continue;

                uint id = UInt32.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                if (!allItems.ContainsKey(id))
                    allItems[id] = new List<DungeonRespectBase>();

                DungeonRespectBase temp = new DungeonRespectBase();
                temp.texts = new List<string>();
                for (int i = 0; i < dataTC.Count; ++i)
                {
                    string tc = dataTC[i].ToString();
                    // Quote characters are stripped from each decoded item before it is used as a
                    // LanguageManager text id.
                    tc = tc.Replace("\"", string.Empty);

                    temp.texts.Add(LanguageManager.Instance.GetTextById(tc));
                }

                temp.atlas = reader.GetString(columnNameToIndexDict["头像Atlas"]);
                temp.spriteName = reader.GetString(columnNameToIndexDict["头像SpriteName"]);

                uint levelId = UInt32.Parse(reader.GetString(columnNameToIndexDict["关卡"]));
                // A zero level puts the entry into its ID's pool; a nonzero level stores it by
                // level instead, a later row for the same level replacing the earlier one, and an
                // ID list left empty is removed so allItems holds only IDs with pooled entries.
                if (levelId == 0)
                    allItems[id].Add(temp);
                else
                {
                    allDungeonItems[levelId] = temp;
                    if (allItems[id].Count == 0)
                        allItems.Remove(id);
                }
            }

            reader.Close();
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        // Built once from the first reader, with every label looked up by its Utility.Base64Encode
        // form.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("文本TC", reader.GetOrdinal(Utility.Base64Encode("文本TC")));
            columnNameToIndexDict.Add("头像Atlas", reader.GetOrdinal(Utility.Base64Encode("头像Atlas")));
            columnNameToIndexDict.Add("头像SpriteName", reader.GetOrdinal(Utility.Base64Encode("头像SpriteName")));
            columnNameToIndexDict.Add("关卡", reader.GetOrdinal(Utility.Base64Encode("关卡")));
        }
    }
}

/*
 * Loads a SQLite table whose rows tie a skill ID, an anger value, a voice clip path and a
 * localized name to up to five warrior template IDs. It keeps those rows by ID along with a
 * reverse map from warrior ID to row ID. Both public getters call GetAllData before reading, so
 * loading happens lazily on first use, and LoadConfigFromText does nothing. Column ordinals come
 * from InitColumnNameToIndexDict, which is built from the first row read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

/// <summary>
/// One table row. warriors holds only the non-zero IDs from the five warrior columns, in column
/// order.
/// </summary>
public class ComposeSkillBase
{
    public uint Id;
    public uint skillId;                 // 技能ID
    public uint angerPower;              // 怒气
    public string karmaName;                 // 缘分名称
    public List<uint> warriors = new List<uint>();     // 侠客模板ID

    public string clipPath;

    public ComposeSkillBase()
    {
    }
}

public class ComposeSkillConfig : QuadeNoConfigBase
{
    private Dictionary<uint , ComposeSkillBase> allItems = new Dictionary<uint ,ComposeSkillBase>();
    /// <summary>
    /// Filled while loading. When a warrior appears in several rows, an error is logged and the
    /// last row read wins.
    /// </summary>
    private Dictionary<uint, uint> warriorId2ComposeSkillId = new Dictionary<uint, uint>();

    public ComposeSkillConfig(string name) :
        base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text) { return true; }

    public ComposeSkillBase GetComposeSkillById(uint id)
    {
        GetAllData();

        if (allItems.ContainsKey(id) == false)
        {
            return null;
        }

        return allItems[id];
    }

    /// <summary>
    /// Returns 0 for a warrior listed in no row, which callers cannot tell apart from a row whose
    /// ID is 0.
    /// </summary>
    public uint GetComposeSkillIdByWarriorTemplateId(uint id)
    {
        GetAllData();

        if (warriorId2ComposeSkillId.ContainsKey(id) == true)
        {
            return warriorId2ComposeSkillId[id];
        }
        return 0;
    }

    /// <summary>
    /// Loads the whole table only while allItems is empty. An empty table or a failed query leaves
    /// it empty, so the query runs again on the next getter call. Rows read before an exception
    /// stay cached, which keeps the count non-zero and stops any reload.
    /// </summary>
    private void GetAllData()
    {
        if (allItems.Count != 0)
            return;
        var reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (reader.HasRows == false)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);               

                var item = new ComposeSkillBase();

                // ID
                item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                // 侠客
                item.warriors = new List<uint>();

                // Example: in row 7, warrior cells 101, 102, 0, 0, 0 give warriors [101, 102] and
                // map both 101 and 102 to 7; the zeros are skipped.
                for (int i = 1; i <= 5; i++)
                {
                    uint w = uint.Parse(reader.GetString(columnNameToIndexDict["侠客" + i]));
                    if (w == 0)
                    {
                        continue;
                    }
                    item.warriors.Add(w);

                    // 制作一份侠客到缘分的映射表
                    if (warriorId2ComposeSkillId.ContainsKey(w))
                    {
                        Debug.LogError("Compose skill repeated warriorId: " + w + "Compose Skill id:" + item.Id);
                    }
                    warriorId2ComposeSkillId[w] = item.Id;
                }
                
                // 技能ID
                item.skillId = uint.Parse(reader.GetString(columnNameToIndexDict["技能ID"]));
                // 怒气
                item.angerPower = uint.Parse(reader.GetString(columnNameToIndexDict["怒气"]));
                // 语音
                item.clipPath = reader.GetString(columnNameToIndexDict["语音"]);
                // 缘分名称
                item.karmaName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["缘分名称"]));

                // Indexer assignment means a repeated row ID replaces the earlier entry instead of
                // throwing.
                allItems[item.Id] = item;
            }
            reader.Close();
        }
        catch (Exception e)
        {
			Debug.LogError(configName + " not found!. Exception: " + e.ToString());
			return;
        }
    }

    /// <summary>
    /// Maps ID, 侠客1 to 侠客5, 技能ID, 怒气, 缘分名称 and 语音 to the ordinals of their Base64-encoded column
    /// names, once per config.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            for (int i = 1; i <= 5; i++)
            {
                columnNameToIndexDict.Add("侠客" + i, reader.GetOrdinal(Utility.Base64Encode("侠客" + i)));
            }
            columnNameToIndexDict.Add("技能ID", reader.GetOrdinal(Utility.Base64Encode("技能ID")));
            columnNameToIndexDict.Add("怒气", reader.GetOrdinal(Utility.Base64Encode("怒气")));
            columnNameToIndexDict.Add("缘分名称", reader.GetOrdinal(Utility.Base64Encode("缘分名称")));
            columnNameToIndexDict.Add("语音", reader.GetOrdinal(Utility.Base64Encode("语音")));
        }
    }
}

/*
 * Answers level lookups and unlock-level queries from a level table in the shared SQLite database,
 * loading every row on first use. GetAllData fills allItems, the two unlock dictionaries and the
 * skillSlotNum array in one pass over the rows. Every getter except GetOpenLevelBySkillSlotId
 * calls it first. GetOpenLevelBySkillSlotId reads skillSlotNum directly, so it returns 0 until
 * another getter has run the load. Column positions come from InitColumnNameToIndexDict, which
 * looks them up by the Base64 encoding of each column name.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

public class LevelTemplate
{
    public uint level;
    public uint maxFighter;
    public uint maxElementFighter;
    public uint maxSkillSlotNum;
    public uint lootID;
}

public class LevelConfig : QuadeNoConfigBase
{
    private Dictionary<uint, LevelTemplate> allItems = new Dictionary<uint, LevelTemplate>();
    /// <summary>
    /// Maps each new running maximum of fighters to the level of the row where it first appeared;
    /// the same scheme applies to elementMaxNumUnlockLevel.
    /// </summary>
    private Dictionary<uint, uint> fighterMaxNumUnlockLevel = new Dictionary<uint, uint>();
    private Dictionary<uint, uint> elementMaxNumUnlockLevel = new Dictionary<uint, uint>();
    /// <summary>
    /// Index n holds the lowest level whose open slot count is n+1; 0 means no such level was read.
    /// </summary>
    private uint[] skillSlotNum = new uint[Consts.MAX_SKILL_SLOT_NUM];
    public LevelConfig(string name)
        : base(name)
    {
        tableIndex = "等级";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public LevelTemplate GetLevelTemplateByLevel(uint level)
    {
        // Level 0 is rejected before any data is loaded.
        if (level == 0)
        {
            Debug.LogError("Input level is 0!!!");
            return null;
        }

        GetAllData();

        if (!allItems.ContainsKey(level))
        {
            Debug.LogError("Level not found: " + level);
            return null;
        }

        return allItems[level];
    }

    public uint GetOpenLevelBySkillSlotId(uint slotId)
    {
        // Slot ids at or beyond MAX_SKILL_SLOT_NUM return 0, the same value as a slot with no
        // recorded level.
        if (slotId < Consts.MAX_SKILL_SLOT_NUM)
        {
            return skillSlotNum[slotId];
        }

        return 0;
    }

    public uint GetNextMinLevelWithAddFighter(uint nowMaxFighter)
    {
        GetAllData();

        uint level = 0;

        // Takes the first key, in the dictionary's enumeration order, whose maxFighter exceeds the
        // argument. For example, rows (level 1, 3 fighters) and (level 5, 4 fighters) with
        // nowMaxFighter 3 give 5. It returns 0 if no row qualifies.
        foreach (uint key in allItems.Keys)
        {
            if (allItems[key].maxFighter > nowMaxFighter)
            {
                level = key;
                break;
            }
        }

        return level;
    }

    public uint GetFighterMaxNumUnlockLevel(uint fighterPos)
    {
        GetAllData();

        // Keys are only the counts that were new maxima, so a count skipped by a jump, such as 3
        // when the rows go from 2 to 4, is absent and logs an error.
        if (!fighterMaxNumUnlockLevel.ContainsKey(fighterPos))
        {
            Debug.LogError("Fighter pos not found: " + fighterPos);
            return 0;
        }

        return fighterMaxNumUnlockLevel[fighterPos];
    }

    public uint GetElementMaxNumUnlockLevel(uint elementPos)
    {
        GetAllData();

        if (!elementMaxNumUnlockLevel.ContainsKey(elementPos))
        {
            Debug.LogError("Fighter pos not found: " + elementPos);
            return 0;
        }

        return elementMaxNumUnlockLevel[elementPos];
    }

    private void GetAllData()
    {
        // A non-empty allItems counts as loaded; a missing or empty table leaves it empty, so the
        // query is retried on the next call.
        if (allItems.Count != 0)
            return;

        SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0}", 
            configName));

        if (reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            // These are running maxima over rows in read order. For example, maxFighter 2, 2, 3 at
            // levels 1, 2, 3 gives {2:1, 3:3}.
            uint fighterNum = 0;
            uint elementNum = 0;
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);

                LevelTemplate item = new LevelTemplate();
                // uint.Parse throws on a non-numeric cell; the catch below logs it, and rows
                // stored before it stay in place.
                item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                item.maxFighter = uint.Parse(reader.GetString(columnNameToIndexDict["最大上阵侠客数"]));
                item.maxElementFighter = uint.Parse(reader.GetString(columnNameToIndexDict["最大助阵侠客数"]));
                item.maxSkillSlotNum = uint.Parse(reader.GetString(columnNameToIndexDict["技能槽开放数目"]));
                item.lootID = uint.Parse(reader.GetString(columnNameToIndexDict["lootId"]));
                if (item.maxFighter > fighterNum)
                {
                    fighterNum = item.maxFighter;
                    fighterMaxNumUnlockLevel[fighterNum] = item.level;
                }

                if (item.maxElementFighter > elementNum)
                {
                    elementNum = item.maxElementFighter;
                    elementMaxNumUnlockLevel[elementNum] = item.level;
                }
                allItems[item.level] = item;
                
                // Slot counts outside 1..MAX_SKILL_SLOT_NUM are ignored. The smallest level per
                // count wins whatever the row order, so a count of 2 at levels 7 and then 4 stores
                // 4 at index 1.
                if (item.maxSkillSlotNum > 0 && item.maxSkillSlotNum <= Consts.MAX_SKILL_SLOT_NUM)
                {
                    if (skillSlotNum[item.maxSkillSlotNum - 1] == 0 ||
                        skillSlotNum[item.maxSkillSlotNum - 1] > item.level)
                    {
                        skillSlotNum[item.maxSkillSlotNum - 1] = item.level;
                    }
                }
            }

            //最后关闭reader对象  
            reader.Close();
        }
        catch (Exception e)
        {
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        // The ordinals are resolved on the first row only, while the dictionary is still null, and
        // are reused afterwards.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            // In the table, columns are named by the Base64 encoding of each name, while the
            // dictionary keys stay plain.
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("最大上阵侠客数", reader.GetOrdinal(Utility.Base64Encode("最大上阵侠客数")));
            columnNameToIndexDict.Add("最大助阵侠客数", reader.GetOrdinal(Utility.Base64Encode("最大助阵侠客数")));
            columnNameToIndexDict.Add("技能槽开放数目", reader.GetOrdinal(Utility.Base64Encode("技能槽开放数目")));
            columnNameToIndexDict.Add("lootId", reader.GetOrdinal(Utility.Base64Encode("lootId")));
        }
    }
}

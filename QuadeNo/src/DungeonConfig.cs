/*
 * Loads dungeon rows from the SQLite table named configName on demand and caches them as
 * DungeonBase objects. A separate one-pass index groups dungeon IDs by dungeonMainId and by a type
 * taken from the ID range, and records the lowest main ID seen for types 2 and 3. When a row's
 * 可能掉落 list starts with 0, up to three preview items are taken from its loot table after sorting
 * with SortItemByTypeAndQuality. That sort ranks item types by a JSON list held in constant string
 * 34. DungeonMainTemplate carries per-main-ID data and two gift lists.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;
public class DungeonBase
{
	public uint id;
    public uint limitLv;
    public uint monsterType;
    public uint monsterId;
    public uint dungeonMainId;
	public string spriteName;
    public string title;
	public string name;
	public string desc;
	public uint lootId;
    public uint initKillNum; //此关卡随机怪物，需要杀死几只怪物后才能开启显示这个关卡
    public uint dailyLoot;
    public uint firstFightResult;
    public uint startTalkId;
    public uint winTalkId;
    public uint loseTalkId;
    public uint fightStar;
    //可能掉落
    public List<uint> lootList = new List<uint>();
    /// <summary>
    /// Empty by default; set from 战斗录像资源 when a row is loaded.
    /// </summary>
    public string firstFightProcedureResourceName = string.Empty;
    /// <summary>
    /// Localized lines built from the 吐槽 column, one per JSON entry.
    /// </summary>
    public List<string> barrageStrings = new List<string>();
}

public class DungeonConfig : QuadeNoConfigBase
{
    /// <summary>
    /// IDs below 1000000 are type 1, from 1000000 up to below 2000000 are type 2, and from 2000000
    /// up are type 3, in both InsertAllDungeonIdByType and GetDungeonMainIdByDungeonId.
    /// </summary>
    public const uint ESSENCE_DUNGEON_REFRENCE = 1000000;           //精英副本的ID基数
    public const uint HERO_DUNGEON_REFRENCE = 2000000;         //英雄副本的ID基数
    private Dictionary<uint, DungeonBase> allItems = new Dictionary<uint, DungeonBase>();
    /// <summary>
    /// Maps dungeonMainId to type to dungeon IDs; built by InsertAllDungeonIdByType and reused
    /// while it is non-empty.
    /// </summary>
    private Dictionary<uint, Dictionary<uint, List<uint>>> allMonsters_Type_Map = new Dictionary<uint, Dictionary<uint, List<uint>>>();
    /// <summary>
    /// Both stay uint.MaxValue until InsertAllDungeonIdByType sees a type 2 or type 3 row; only
    /// that method lowers them.
    /// </summary>
    public uint minHardDungeonMainId = uint.MaxValue;
    public uint minHeroDungeonMainId = uint.MaxValue;
    /// <summary>
    /// Item types in ranking order from constant string 34; a later index ranks higher in
    /// CheckIsBetterType.
    /// </summary>
    private List<uint> sortedItemTypes = new List<uint>();

    public DungeonConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    /// <summary>
    /// Always fails; rows come only from database queries.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return false;
    }

    /// <summary>
    /// Returns the stored list itself rather than a copy, or null when the main ID or the type has
    /// no entry.
    /// </summary>
    public List<uint> GetAllMonsterByDungeonMainId(uint dungeonMainid, uint type)
    {
        if (allMonsters_Type_Map.Count == 0)
        {
            InsertAllDungeonIdByType();
        }
        if (!allMonsters_Type_Map.ContainsKey(dungeonMainid) || !allMonsters_Type_Map[dungeonMainid].ContainsKey(type))
        {
            return null;
        }
        return allMonsters_Type_Map[dungeonMainid][type];
    }

    /// <summary>
    /// Reverse lookup by scanning every main ID for the dungeon's type; e.g. 1500003 is not below
    /// ESSENCE_DUNGEON_REFRENCE but is below HERO_DUNGEON_REFRENCE, so it is searched under type 2.
    /// Returns 0 when no group holds it or the index could not be built.
    /// </summary>
    public uint GetDungeonMainIdByDungeonId(uint dungeonId)
    {
        if (allMonsters_Type_Map.Count == 0)
        {
            InsertAllDungeonIdByType();
        }
        // The index stays empty when the query returned nothing, and then every call tries to
        // build it again.
        if(allMonsters_Type_Map.Count == 0)
        {
            return 0U;
        }
        //精英副本恒定小于英雄副本
        uint type = 0;
        if (dungeonId < ESSENCE_DUNGEON_REFRENCE)
        {
            type = 1;
        }
        else if (dungeonId < HERO_DUNGEON_REFRENCE)
        {
            type = 2;
        }
        else
        {
            type = 3;
        }
        foreach (uint dungeonMainId in allMonsters_Type_Map.Keys)
        {
            if (!allMonsters_Type_Map[dungeonMainId].ContainsKey(type))
            {
                continue;
            }
            if (allMonsters_Type_Map[dungeonMainId][type].Contains(dungeonId))
            {
                return dungeonMainId;
            }
        }
        return 0U;
    }

    private void InsertAllDungeonIdByType()
    {
        // Only rows whose 类型 column equals 1 are indexed; ordinals are looked up per row here
        // rather than through columnNameToIndexDict.
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("类型"), 1));
        if (reader == null)
        {
            return;
        }
        if (reader.HasRows == false)
        {
            return;
        }
        try
        {
            while (reader.Read())
            {
                uint dungeonMainId = uint.Parse(reader.GetString(reader.GetOrdinal(Utility.Base64Encode("dungeonMainId"))));
                uint dungeonId = uint.Parse(reader.GetString(reader.GetOrdinal(Utility.Base64Encode("ID"))));
                uint type = 0;
                if (dungeonId >= HERO_DUNGEON_REFRENCE)
                {
                    type = 3;
                    if (dungeonMainId < minHeroDungeonMainId)
                    {
                        minHeroDungeonMainId = dungeonMainId;
                    }
                }
                else if (dungeonId >= ESSENCE_DUNGEON_REFRENCE)
                {
                    type = 2;
                    if (dungeonMainId < minHardDungeonMainId)
                    {
                        minHardDungeonMainId = dungeonMainId;
                    }
                }
                else
                {
                    type = 1;
                }

                if (!allMonsters_Type_Map.ContainsKey(dungeonMainId))
                {
                    allMonsters_Type_Map[dungeonMainId] = new Dictionary<uint, List<uint>>();
                }
                if (!allMonsters_Type_Map[dungeonMainId].ContainsKey(type))
                {
                    allMonsters_Type_Map[dungeonMainId][type] = new List<uint>();
                }
                allMonsters_Type_Map[dungeonMainId][type].Add(dungeonId);
            }
            reader.Close();
        }
        catch (Exception e)
        {
            // Rows added before the failure stay in the map, so the non-empty check stops it from
            // being rebuilt.
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// ID 0 returns null before any query. The type ranking is prepared first so that
    /// InsertWithDBData can filter preview items against sortedItemTypes.
    /// </summary>
    public DungeonBase GetDungeonById(uint id)
    {
        if(id == 0)
        {
            return null;
        }
        PrepareSortedItemType();
        if (allItems.ContainsKey(id) == false)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID" + id);
                return null;
            }
            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found! ID" + id);
                return null;
            }
            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    InsertWithDBData(reader);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! ID. Exception: " + e.ToString());
                return null;
            }
            finally
            {
                // Closing in finally covers the success, no-row and exception paths alike.
                reader.Close();
            }
        }
        return allItems[id];
    }

    /// <summary>
    /// Fills sortedItemTypes from constant string 34, a JSON array of numbers, only while the list
    /// is empty. A missing or non-array value logs an error and leaves the list empty, so the next
    /// call tries again.
    /// </summary>
    private void PrepareSortedItemType()
    {
        if(sortedItemTypes.Count == 0)
        {
            string str = ConfigInstance.Instance().GetConstantStringById(34);
            if (string.IsNullOrEmpty(str))
            {
                Debug.LogError("Cant find Sorted Item Type List!");
                return;
            }
            ArrayList arr = MiniJSON.jsonDecode(str) as ArrayList;
            if(arr == null)
            {
                Debug.LogError("Sorted Item Type Error.");
                return;
            }
            for (int i = 0; i < arr.Count; ++i)
            {
                sortedItemTypes.Add(uint.Parse(arr[i].ToString()));
            }
        }
    }

    /// <summary>
    /// True when type1 sits later in sortedItemTypes than type2; a type not in the list has IndexOf
    /// -1 and so ranks below every listed type.
    /// </summary>
    private bool CheckIsBetterType(uint type1, uint type2)
    {
        PrepareSortedItemType();
        return sortedItemTypes.IndexOf(type1) > sortedItemTypes.IndexOf(type2);
    }

    /// <summary>
    /// Comparer for List.Sort, ascending. Item IDs with no ItemBase sort first and are ordered by
    /// ID among themselves. Other items compare by type rank when the types differ and at least one
    /// is listed, then by Quality, then by ID difference. For example, equal types with Quality 3
    /// and 5 return -1, so the Quality 3 item comes first.
    /// </summary>
    private int SortItemByTypeAndQuality(uint item1, uint item2)
    {
        ItemBase i1 = ConfigInstance.Instance().GetItem(item1);
        if(i1 == null)
        {
            return ConfigInstance.Instance().GetItem(item2) == null ? item1.CompareTo(item2) : -1;
        }
        ItemBase i2 = ConfigInstance.Instance().GetItem(item2);
        if(i2 == null)
        {
            return 1;
        }

        if(i1.ItemType != i2.ItemType && (CheckIsBetterType(i1.ItemType, i2.ItemType) || CheckIsBetterType(i2.ItemType, i1.ItemType)))
        {
            return CheckIsBetterType(i1.ItemType, i2.ItemType) ? 1 : -1;
        }
        else
        {
            if(i1.Quality != i2.Quality)
            {
                return i1.Quality > i2.Quality ? 1 : -1;
            }
        }
        return (int)(item1 - item2);
    }
    
    /// <summary>
    /// Parses the current reader row into a DungeonBase and caches it; a row whose ID is already
    /// cached is skipped, so the first parse wins.
    /// </summary>
    private void InsertWithDBData(SqliteDataReader reader)
    {
        DungeonBase item = new DungeonBase();
        item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
        if (allItems.ContainsKey(item.id))
        {   //已经有就退换，防止重复
            return;
        }
        item.spriteName = reader.GetString(columnNameToIndexDict["SpriteName"]);
        item.limitLv = uint.Parse(reader.GetString(columnNameToIndexDict["等级限制"]));
        item.monsterType = uint.Parse(reader.GetString(columnNameToIndexDict["关卡类型"]));
        item.monsterId = uint.Parse(reader.GetString(columnNameToIndexDict["对象ID"]));
        item.dungeonMainId = uint.Parse(reader.GetString(columnNameToIndexDict["dungeonMainId"]));
        item.title = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节标题"]));
        item.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节名称"]));
        item.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节详述"]));
        item.lootId = uint.Parse(reader.GetString(columnNameToIndexDict["掉落ID"]));
        item.dailyLoot = uint.Parse(reader.GetString(columnNameToIndexDict["每日掉落"]));

        string lootListStr = reader.GetString(columnNameToIndexDict["可能掉落"]);
        item.fightStar = uint.Parse(reader.GetString(columnNameToIndexDict["录像星级"]));
        // Only the first three entries of the 可能掉落 JSON array are kept.
        ArrayList arr = MiniJSON.jsonDecode(lootListStr) as ArrayList;
        for (int i = 0; i < 3; ++i)              //数据库里只有3个
        {
            if (i < arr.Count)
            {
                item.lootList.Add(uint.Parse(arr[i].ToString()));
            }
        }
        // A leading 0 means the preview comes from the loot table. Its item IDs, plus dailyLoot
        // when nonzero, are sorted, and only the first three sorted positions are considered. A
        // position is skipped when its item has no ItemBase, has a type outside sortedItemTypes,
        // or is already in the list. Otherwise the item overwrites or appends at that same index.
        if (item.lootList.Count > 0 && item.lootList[0] == 0U)
        {//概率掉落，要先配到前三位，最多3个
            LootBase loot = ConfigInstance.Instance().GetLoot(item.lootId);
            if (loot != null)
            {
                List<uint> lootList = loot.AllItemIDs;
                if (item.dailyLoot != 0)
                {
                    lootList.Add(item.dailyLoot);
                }
                lootList.Sort(SortItemByTypeAndQuality);
                for (int i = 0; i < lootList.Count; i++)
                {
                    if (i >= 3)
                        break;
                    ItemBase itemBase = ConfigInstance.Instance().GetItem(lootList[i]);
                    if(itemBase == null || !sortedItemTypes.Contains(itemBase.ItemType) || item.lootList.Contains(lootList[i]))
                    {
                        continue;
                    }
                    if (i >= item.lootList.Count)
                    {
                        item.lootList.Add(lootList[i]);
                    }
                    else
                    {
                        item.lootList[i] = lootList[i];
                    }
                }
            }
            // If slot 0 is still 0 after filling, for instance when the first sorted item was
            // skipped or the loot was not found, the whole preview list is emptied.
            if (item.lootList[0] == 0U)
            {
                item.lootList.Clear();
            }
        }
        item.initKillNum = uint.Parse(reader.GetString(columnNameToIndexDict["击杀次数"]));
        string tmpStr = reader.GetString(columnNameToIndexDict["战斗开始对话"]);
        item.startTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["战斗开始对话"]));
        item.winTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["胜利对话"]));
        item.loseTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["失败对话"]));
        item.firstFightResult = uint.Parse(reader.GetString(columnNameToIndexDict["首次战斗"]));
        item.firstFightProcedureResourceName = reader.GetString(columnNameToIndexDict["战斗录像资源"]);

        // Each 吐槽 entry becomes the text ID "tucao" plus the entry, e.g. 7 gives "tucao7"; a value
        // that does not decode to an array adds no lines.
        arr = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["吐槽"])) as ArrayList;
        if (arr != null)
        {
            if (arr.Count > 0)
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    tmpStr = LanguageManager.Instance.GetTextById("tucao" + arr[i].ToString());
                    item.barrageStrings.Add(tmpStr);
                }
            }
        }
        // This store is the only place allItems gains dungeon entries.
        if (!allItems.ContainsKey(item.id))
        {
            allItems[item.id] = item;
        }
    }

    /// <summary>
    /// Ordinals are resolved from the Base64Encode form of each logical name, once, from the first
    /// row that GetDungeonById reads.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
            columnNameToIndexDict.Add("关卡类型", reader.GetOrdinal(Utility.Base64Encode("关卡类型")));
            columnNameToIndexDict.Add("对象ID", reader.GetOrdinal(Utility.Base64Encode("对象ID")));
            columnNameToIndexDict.Add("dungeonMainId", reader.GetOrdinal(Utility.Base64Encode("dungeonMainId")));
            columnNameToIndexDict.Add("情节标题", reader.GetOrdinal(Utility.Base64Encode("情节标题")));
            columnNameToIndexDict.Add("情节名称", reader.GetOrdinal(Utility.Base64Encode("情节名称")));
            columnNameToIndexDict.Add("情节详述", reader.GetOrdinal(Utility.Base64Encode("情节详述")));
            columnNameToIndexDict.Add("可能掉落", reader.GetOrdinal(Utility.Base64Encode("可能掉落")));
            columnNameToIndexDict.Add("SpriteName", reader.GetOrdinal(Utility.Base64Encode("SpriteName")));
            columnNameToIndexDict.Add("战斗开始对话", reader.GetOrdinal(Utility.Base64Encode("战斗开始对话")));
            columnNameToIndexDict.Add("胜利对话", reader.GetOrdinal(Utility.Base64Encode("胜利对话")));
            columnNameToIndexDict.Add("失败对话", reader.GetOrdinal(Utility.Base64Encode("失败对话")));
            columnNameToIndexDict.Add("掉落ID", reader.GetOrdinal(Utility.Base64Encode("掉落ID")));
            columnNameToIndexDict.Add("击杀次数", reader.GetOrdinal(Utility.Base64Encode("击杀次数")));
            columnNameToIndexDict.Add("首次战斗", reader.GetOrdinal(Utility.Base64Encode("首次战斗")));
            columnNameToIndexDict.Add("战斗录像资源", reader.GetOrdinal(Utility.Base64Encode("战斗录像资源")));
            columnNameToIndexDict.Add("吐槽", reader.GetOrdinal(Utility.Base64Encode("吐槽")));
            columnNameToIndexDict.Add("每日掉落", reader.GetOrdinal(Utility.Base64Encode("每日掉落")));
            columnNameToIndexDict.Add("录像星级", reader.GetOrdinal(Utility.Base64Encode("录像星级")));
        }
    }
}

/// <summary>
/// Plain data for one dungeonMainId, with separate normalGifts and hardGifts lists of PBUIntPair
/// entries.
/// </summary>
public class DungeonMainTemplate
{
    public uint id;
    public string dungeonNameStringId;
    public uint fightBGID;
    public string bgSpriteName;
    public uint btnIndex;
    public uint openLevel;
    public uint minLevel;
    public uint maxLevel;
    public string nameAtlasPath;
    public string nameSpriteName;

    public List<data.PBUIntPair> normalGifts = new List<data.PBUIntPair>();
    public List<data.PBUIntPair> hardGifts = new List<data.PBUIntPair>();
}

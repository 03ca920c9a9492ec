/*
 * Reads item rows from the SQLite item table on demand and keeps several caches keyed in different
 * ways. Each lookup runs a query on a cache miss, builds the shared column map from the first
 * reader, and parses rows through InsertWithDBData into allItems. Rows fetched by box, type or
 * equality flag therefore also serve later GetItemById calls. The derived caches map box ids, item
 * types and equality flags to item ids or RobInfoBase groups, and each is filled only when its own
 * method first asks. LoadAllItems clears most caches and then reads the whole table at once.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

public class ItemConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Every query path stores its parsed rows here by ItemID, so it is the shared row cache behind
    /// all the other lookups.
    /// </summary>
    private Dictionary<uint, ItemBase> allItems = new Dictionary<uint, ItemBase>();
    private Dictionary<uint, Warrior> allWarrior = new Dictionary<uint, Warrior>();
    /// <summary>
    /// Keyed first by the requested item type and then by equality flag.
    /// </summary>
    private Dictionary<data.EItemType, Dictionary<uint, RobInfoBase>> allRobInfos = new Dictionary<data.EItemType, Dictionary<uint, RobInfoBase>>();
    private List<ItemBase> allBook = new List<ItemBase>();
    /// <summary>
    /// Maps an item type to the ID of the first item the query returned for that type.
    /// </summary>
    private Dictionary<uint, uint> specItemType2Id = new Dictionary<uint, uint>();
    /// <summary>
    /// Maps an equality flag to the ascending IDs of the type 30 items that share it.
    /// </summary>
    private Dictionary<uint, List<uint>> flag2WarriorList = new Dictionary<uint, List<uint>>();
    /// <summary>
    /// Maps a box id to the ID of the item whose 子表ID equals it.
    /// </summary>
    private Dictionary<uint, uint> box2Template = new Dictionary<uint, uint>();
    private uint m_SpeakerID = 0;
    private uint m_ChangeNameID = 0;
    private uint m_ChangeHeadID = 0;
    private uint m_almightyID = 0;

    public ItemConfig(string name)
        : base(name)
    {
        // GetItemById builds its WHERE clause from this header.
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return false;
    }

    /// <summary>
    /// Returns null for 0. On a cache miss, queries the single row with this ID and caches it
    /// before returning it.
    /// </summary>
    public ItemBase GetItemById(uint id)
    {
        if (id == 0)
            return null;

        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                configName, Utility.Base64Encode(tableIndex), id));

            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                // Closed here because the reader was opened but has no rows to read.
                reader.Close();
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    // The map starts null and is built from this first reader. Later queries all
                    // use SELECT * on the same table, so the ordinals stay valid.
                    InitColumnNameToIndexDict(reader);

                    InsertWithDBData(reader);
                }

                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                // A parse failure while reading the row lands here, and nothing is cached for the
                // ID.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }

        return allItems[id];
    }

    /// <summary>
    /// Finds the item whose 子表ID equals boxId. It tries item type 100 first and falls back to type
    /// 106 when the first query returns no rows. The result is cached in box2Template. Any miss or
    /// failure returns 0 without logging.
    /// </summary>
    public uint GetTemplateIdByBoxId(uint boxId)
    {
        if (boxId == 0)
            return 0;

        if (!box2Template.ContainsKey(boxId))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" AND \"{3}\" = \"{4}\"",
                configName, Utility.Base64Encode("物品类型"), 100, Utility.Base64Encode("子表ID"), boxId));

            if (reader == null)
            {
                return 0;
            }
            if (!reader.HasRows)
            {
                reader.Close();
                // The type 100 reader was closed above before this second query replaces it.
                reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" AND \"{3}\" = \"{4}\"",
                configName, Utility.Base64Encode("物品类型"), 106, Utility.Base64Encode("子表ID"), boxId));
                if (reader == null)
                {
                    return 0;
                }
                if (!reader.HasRows)
                {
                    reader.Close();
                    return 0;
                }
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    // The ID is parsed first so an item that is already cached is not parsed
                    // again.
                    uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));

                    if (!allItems.ContainsKey(id))
                    {
                        InsertWithDBData(reader);
                    }

                    // Caches the box id against the ID, so a repeated call for this box skips the
                    // query.
                    box2Template[boxId] = id;
                }

                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                // A parse failure returns 0 without logging, and nothing is cached for the box.
                return 0;
            }
        }

        return box2Template[boxId];
    }

    /// <summary>
    /// Returns the ID of an item with the given item type and caches the pair. It returns 0 for
    /// type 0, for an unknown type or on any failure.
    /// </summary>
    public uint GetSpecialID(uint type)
    {
        if (type == 0)
            return 0;

        uint id = 0;

        if (specItemType2Id.ContainsKey(type))
        {
            id = specItemType2Id[type];
            return id;
        }

        if (id == 0)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                    configName, Utility.Base64Encode("物品类型"), type));

            if (reader == null)
            {
                Debug.LogError(configName + " not found! Type: " + type);
                return id;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! Type: " + type);
                reader.Close();
                return id;
            }

            try
            {
                // Only the first row is used. When several items share the type, the first row the
                // query returns becomes the cached answer.
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    uint dbID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    // Reuses a cached ItemBase instead of parsing the row again.
                    if (!allItems.ContainsKey(dbID))
                    {
                        InsertWithDBData(reader);
                    }

                    ItemBase itemBase = allItems[dbID];
                    id = itemBase.ItemID;
                    specItemType2Id[type] = id;
                }

                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! Type: " + type + ". Exception: " + e.ToString());
                return id;
            }
        }

        return id;
    }

    /// <summary>
    /// Calls GetItemById only to make sure the row is loaded, then answers from allWarrior,
    /// returning null if the ID is absent.
    /// </summary>
    public Warrior GetWarrior(uint id)
    {
        GetItemById(id);
        if (allWarrior.ContainsKey(id))
            return allWarrior[id];

        return null;
    }

    /// <summary>
    /// Returns the ID that follows templateId among type 30 items sharing its equality flag, in
    /// ascending ID order. It returns 0 when the item is missing, not type 30, or already last in
    /// its group.
    /// </summary>
    public uint GetNextWarriorTemplateId(uint templateId)
    {
        ItemBase item = GetItemById(templateId);
        if (item == null || item.ItemType != 30)
            return 0;
        uint flag = item.EqualityFlag;
        if (!flag2WarriorList.ContainsKey(flag))
        {
            // Queries every row sharing the flag, of any type. Rows that are not type 30 are
            // filtered out below.
            SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                configName, Utility.Base64Encode("同等ID"), flag));

            if (reader == null)
            {
                Debug.LogError(configName + " not found! flag: " + flag);
                return 0;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! flag: " + flag);
                reader.Close();
                return 0;
            }

            try
            {
                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    if (!allItems.ContainsKey(id))
                    {
                        InsertWithDBData(reader);
                    }
                    if (!allItems.ContainsKey(id))
                    {
                        return 0;
                    }
                    item = allItems[id];
                    // Items of other types that share the flag are left out of the group.
                    if (item.ItemType != 30)
                        continue;
                    if (!flag2WarriorList.ContainsKey(flag))
                        flag2WarriorList[flag] = new List<uint>();
                    flag2WarriorList[flag].Add(id);
                }

                //最后关闭reader对象  
                reader.Close();
                // Sorted once after loading, so the IndexOf step below can take the next element
                // as the next ID. For example, a group of 3001, 3002 and 3003 maps 3002 to 3003.
                flag2WarriorList[flag].Sort(SortWarriorID);
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! flag: " + flag);
                return 0;
            }
        }

        int index = flag2WarriorList[flag].IndexOf(templateId);
        // Covers the case where templateId is not in the group (-1) and the case where it is the
        // last entry. For example, 3003 in the group above returns 0.
        if (index >= flag2WarriorList[flag].Count - 1 || index < 0)
        {
            return 0;
        }
        return flag2WarriorList[flag][index + 1];
    }

    private int SortWarriorID(uint a, uint b)
    {
        // Ascending comparer over the IDs cast to int.
        return ((int)a - (int)b);
    }

    /// <summary>
    /// Groups the rows sharing an equality flag into one RobInfoBase for the requested type and
    /// caches it by type and flag. It returns null for flag 0, when no rows exist, or when no row
    /// matched the requested type.
    /// </summary>
    public RobInfoBase GetRobInfoByEquleFlag(data.EItemType type, uint flag)
    {
        if (flag == 0)
            return null;

        if (!allRobInfos.ContainsKey(type) || !allRobInfos[type].ContainsKey(flag))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                configName, Utility.Base64Encode("同等ID"), flag));

            if (reader == null)
            {
                Debug.LogError(configName + " not found! flag: " + flag);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! flag: " + flag);
                reader.Close();
                return null;
            }

            try
            {
                // A fresh group is built from every row sharing the flag. Rows whose ItemType does
                // not fit the requested type leave it unchanged.
                RobInfoBase info = new RobInfoBase();

                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    if (!allItems.ContainsKey(id))
                    {
                        InsertWithDBData(reader);
                    }
                    ItemBase itemBase = allItems[id];

                    switch (itemBase.ItemType)
                    {
                        // Item types 10, 20, 50 and 70 set equleFlag and templateId, but only when
                        // the requested type is the paired fragment value given in each case.
                        case 10:
                            {
                                if (type != data.EItemType.IT_EquipFragment)
                                    break;

                                info.equleFlag = itemBase.EqualityFlag;
                                info.templateId = itemBase.ItemID;
                            }
                            break;

                        case 20:
                            {
                                if (type != data.EItemType.IT_SkillFragment)
                                    break;
                                info.equleFlag = itemBase.EqualityFlag;
                                info.templateId = itemBase.ItemID;
                            }
                            break;

                        case 50:
                            {
                                if (type != data.EItemType.IT_FormBookFragment)
                                    break;
                                info.equleFlag = itemBase.EqualityFlag;
                                info.templateId = itemBase.ItemID;
                            }
                            break;
                        case 70:
                            {
                                if (type != data.EItemType.IT_WordsFragment)
                                    break;
                                info.equleFlag = itemBase.EqualityFlag;
                                info.templateId = itemBase.ItemID;
                            }
                            break;
                        // Item types 11, 21, 51 and 71 are added as fragments only when the
                        // requested enum value, cast to uint, equals the row's ItemType.
                        case 11:
                        case 21:
                        case 51:
                        case 71:
                            {
                                if ((uint)type != itemBase.ItemType)
                                    break;
                                info.fragments.Add(itemBase.ItemID);
                            }
                            break;
                        // Type 31 rows add a fragment and set both templateId and equleFlag to the
                        // equality flag rather than to an item ID.
                        case 31:
                            {
                                if ((uint)type != itemBase.ItemType)
                                    break;
                                
                                info.fragments.Add(itemBase.ItemID);
                                info.templateId = itemBase.EqualityFlag;
                                info.equleFlag = itemBase.EqualityFlag;
                                
                            }
                            break;
                    }
                }

                if (!allRobInfos.ContainsKey(type))
                    allRobInfos[type] = new Dictionary<uint, RobInfoBase>();
                    
                // The group is cached under the flag it actually collected, before the check
                // below. If no row matched, equleFlag is still 0, which differs from any nonzero
                // flag, so null is returned.
                allRobInfos[type][info.equleFlag] = info;
                if (info.equleFlag != flag )
                {
                    Debug.LogError("Error Flag, Item Is:" + info.templateId + ",But Flag isn't " + flag);
                    return null;
                }
                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                // A parse failure partway through returns null, and nothing is cached for this
                // type and flag.
                Debug.LogError(configName + " not found! flag: " + flag + ". Exception: " + e.ToString());
                return null;
            }
        }

        return allRobInfos[type][flag];
    }

    /// <summary>
    /// Parses the current row into an ItemBase and stores it under its ID, replacing any earlier
    /// entry. 名称ID, 说明 and 效果 are resolved through LanguageManager.Instance.GetTextById. AtlasPath
    /// and SpriteName are kept as raw strings, and every other column must parse as uint. The
    /// column map must already be built.
    /// </summary>
    private void InsertWithDBData(SqliteDataReader reader)
    {
        ItemBase item = new ItemBase();

        item.ItemID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
        item.m_ItemName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["名称ID"]));
        item.ItemType = uint.Parse(reader.GetString(columnNameToIndexDict["物品类型"]));
        item.sellLoot = uint.Parse(reader.GetString(columnNameToIndexDict["出售掉落"]));
        item.Quality = uint.Parse(reader.GetString(columnNameToIndexDict["品质"]));
        item.UseLevel = uint.Parse(reader.GetString(columnNameToIndexDict["使用等级"]));
        item.SublistID = uint.Parse(reader.GetString(columnNameToIndexDict["子表ID"]));
        item.explain = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["说明"]));
        item.effect = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["效果"]));
        item.sysMsgSwitch = uint.Parse(reader.GetString(columnNameToIndexDict["是否广播"]));
        item.EqualityFlag = uint.Parse(reader.GetString(columnNameToIndexDict["同等ID"]));
        item.m_EngulfExp = uint.Parse(reader.GetString(columnNameToIndexDict["吞噬经验"]));
        item.m_AtlasPath = reader.GetString(columnNameToIndexDict["AtlasPath"]);
        item.m_SpriteName = reader.GetString(columnNameToIndexDict["SpriteName"]);
        item.composeNum = uint.Parse(reader.GetString(columnNameToIndexDict["合成数量"]));

        allItems[item.ItemID] = item;
    }

    /// <summary>
    /// Clears the item, warrior, rob info, book, special type and warrior group caches, then reads
    /// and parses every row in the table. An exception partway through leaves the rows read so far
    /// in allItems.
    /// </summary>
    public void LoadAllItems()
    {
        allItems.Clear();
        allWarrior.Clear();
        allRobInfos.Clear();
        allBook.Clear();
        specItemType2Id.Clear();
        flag2WarriorList.Clear();
        SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0}", configName));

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
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);

                InsertWithDBData(reader);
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
        // Built once per instance from whichever query reaches it first, then shared by every
        // lookup method in the class.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("名称ID", reader.GetOrdinal(Utility.Base64Encode("名称ID")));
            columnNameToIndexDict.Add("物品类型", reader.GetOrdinal(Utility.Base64Encode("物品类型")));
            columnNameToIndexDict.Add("出售掉落", reader.GetOrdinal(Utility.Base64Encode("出售掉落")));
            columnNameToIndexDict.Add("品质", reader.GetOrdinal(Utility.Base64Encode("品质")));
            columnNameToIndexDict.Add("使用等级", reader.GetOrdinal(Utility.Base64Encode("使用等级")));
            columnNameToIndexDict.Add("子表ID", reader.GetOrdinal(Utility.Base64Encode("子表ID")));
            columnNameToIndexDict.Add("说明", reader.GetOrdinal(Utility.Base64Encode("说明")));
            columnNameToIndexDict.Add("效果", reader.GetOrdinal(Utility.Base64Encode("效果")));
            columnNameToIndexDict.Add("是否广播", reader.GetOrdinal(Utility.Base64Encode("是否广播")));
            columnNameToIndexDict.Add("同等ID", reader.GetOrdinal(Utility.Base64Encode("同等ID")));
            columnNameToIndexDict.Add("吞噬经验", reader.GetOrdinal(Utility.Base64Encode("吞噬经验")));
            columnNameToIndexDict.Add("AtlasPath", reader.GetOrdinal(Utility.Base64Encode("AtlasPath")));
            columnNameToIndexDict.Add("SpriteName", reader.GetOrdinal(Utility.Base64Encode("SpriteName")));
            columnNameToIndexDict.Add("合成数量", reader.GetOrdinal(Utility.Base64Encode("合成数量")));
        }
    }
}

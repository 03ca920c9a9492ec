/*
 * Loads dungeon definitions from the SQLite table named by configName into DungeonMainTemplate
 * objects and serves them by id or as an id list. Both public getters load lazily: the first call
 * that finds allItems empty runs GetAllData, which reads every row, maps column labels to ordinals
 * once through InitColumnNameToIndexDict, and fills allItems and allIDs together. If the table is
 * missing or has no rows, nothing is stored, so the next getter call queries again.
 */
using QuadeNo;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using data;

public class DungeonMainConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by each row's ID column; a later row with the same ID replaces the earlier template,
    /// while allIDs still gets that ID a second time.
    /// </summary>
    private Dictionary<uint, DungeonMainTemplate> allItems = new Dictionary<uint, DungeonMainTemplate>();

    /// <summary>
    /// IDs in table read order, filled in step with allItems.
    /// </summary>
    private List<uint> allIDs = new List<uint>();

    public DungeonMainConfig(string name): base(name)
    {
        tableIndex= "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
            return false;

        return true;
    }

    /// <summary>
    /// Id 0 returns null without loading. Any other id absent from the table makes the dictionary
    /// indexer throw KeyNotFoundException rather than return null.
    /// </summary>
    public DungeonMainTemplate GetDungeonMainById(uint id)
    {
        if (id == 0)
            return null;
        if (allItems.Count == 0)
            GetAllData();

        return allItems[id];
    }

    public List<uint> GetAllDungeonId()
    {
        if (allItems.Count == 0)
            GetAllData();
        // Returns the live list, so a caller that changes it changes the cached ids.
        return allIDs;
    }

    private void GetAllData()
    {
        // The whole table is read with SELECT *, so columns are found by label through
        // columnNameToIndexDict rather than by position.
        Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));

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
                // Called for every row, but the map is only built on the first call because the
                // method checks for null first.
                InitColumnNameToIndexDict(reader);

                DungeonMainTemplate newTemp = new DungeonMainTemplate();

                // Numeric columns are read as text and parsed with UInt32.Parse, so a blank or
                // non-numeric cell throws and is caught below.
                newTemp.id = UInt32.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                newTemp.dungeonNameStringId = reader.GetString(columnNameToIndexDict["名字"]);
                newTemp.fightBGID = UInt32.Parse(reader.GetString(columnNameToIndexDict["FightBG"]));
                newTemp.bgSpriteName = reader.GetString(columnNameToIndexDict["BGSprite"]);
                newTemp.btnIndex = UInt32.Parse(reader.GetString(columnNameToIndexDict["按钮索引"]));

                string levelJson = reader.GetString(columnNameToIndexDict["等级段"]);
                ArrayList levelAl = MiniJSON.jsonDecode(levelJson) as ArrayList;
                // The level-range cell must decode to a two-element JSON array such as [10,30],
                // giving minLevel 10 and maxLevel 30; any other shape falls back to 1 and 100.
                if (levelAl == null || levelAl.Count != 2)
                {
                    newTemp.minLevel = 1;
                    newTemp.maxLevel = 100;
                } 
                else
                {
                    newTemp.minLevel = UInt32.Parse(levelAl[0].ToString());
                    newTemp.maxLevel = UInt32.Parse(levelAl[1].ToString());
                }

                // Each gift cell is a JSON array of pairs; for example [[1001,2],[1002,5]] yields
                // two PBUIntPair entries, (1001,2) and (1002,5).
                string normalGiftJson = reader.GetString(columnNameToIndexDict["普通宝箱"]);
                ArrayList normalGiftAl = MiniJSON.jsonDecode(normalGiftJson) as ArrayList;
                if (normalGiftAl != null && normalGiftAl.Count > 0)
                {
                    for (int i = 0; i < normalGiftAl.Count; ++i)
                    {
                        PBUIntPair temp = new PBUIntPair();

                        ArrayList tempAl = normalGiftAl[i] as ArrayList;
                        if (tempAl == null || tempAl.Count < 2)
                        {
                            Debug.LogError("Gift Error!");
                            // A malformed entry stops the loop, so pairs before it are kept and
                            // those after it are dropped.
                            break;
                        }

                        temp.first = UInt32.Parse(tempAl[0].ToString());
                        temp.second = UInt32.Parse(tempAl[1].ToString());
                        newTemp.normalGifts.Add(temp);
                    }
                }

                // Same pair format and handling as the normal gifts, stored in hardGifts.
                string hardGiftJson = reader.GetString(columnNameToIndexDict["精英宝箱"]);
                ArrayList hardGiftAl = MiniJSON.jsonDecode(hardGiftJson) as ArrayList;
                if (hardGiftAl != null && hardGiftAl.Count > 0)
                {
                    for (int i = 0; i < hardGiftAl.Count; ++i)
                    {
                        PBUIntPair temp = new PBUIntPair();

                        ArrayList tempAl = hardGiftAl[i] as ArrayList;
                        if (tempAl == null || tempAl.Count < 2)
                        {
                            Debug.LogError("Gift Error!");
                            break;
                        }

                        temp.first = UInt32.Parse(tempAl[0].ToString());
                        temp.second = UInt32.Parse(tempAl[1].ToString());
                        newTemp.hardGifts.Add(temp);
                    }
                }

                newTemp.nameAtlasPath = reader.GetString(columnNameToIndexDict["名字AtlasPath"]);
                newTemp.nameSpriteName = reader.GetString(columnNameToIndexDict["名字SpriteName"]);

                newTemp.openLevel = UInt32.Parse(reader.GetString(columnNameToIndexDict["副本开启等级"]));

                allItems[newTemp.id] = newTemp;
                allIDs.Add(newTemp.id);
            }
            reader.Close();
        }
        catch (Exception e)
        {
            // Rows added before the failing row remain in allItems and allIDs, so the getters see
            // a partial table and do not reload it.
            Debug.LogError(configName + " not found! Exception: " + e.ToString());

            return;
        }
    }
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        // The map is built once per instance from the first reader; every label is looked up by
        // its Utility.Base64Encode form, and GetOrdinal throws if a column is absent.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("名字", reader.GetOrdinal(Utility.Base64Encode("名字")));
            columnNameToIndexDict.Add("FightBG", reader.GetOrdinal(Utility.Base64Encode("FightBG")));
            columnNameToIndexDict.Add("BGSprite", reader.GetOrdinal(Utility.Base64Encode("BGSprite")));
            columnNameToIndexDict.Add("按钮索引", reader.GetOrdinal(Utility.Base64Encode("按钮索引")));
            columnNameToIndexDict.Add("等级段", reader.GetOrdinal(Utility.Base64Encode("等级段")));
            columnNameToIndexDict.Add("名字AtlasPath", reader.GetOrdinal(Utility.Base64Encode("名字AtlasPath")));
            columnNameToIndexDict.Add("名字SpriteName", reader.GetOrdinal(Utility.Base64Encode("名字SpriteName")));
            columnNameToIndexDict.Add("普通宝箱", reader.GetOrdinal(Utility.Base64Encode("普通宝箱")));
            columnNameToIndexDict.Add("精英宝箱", reader.GetOrdinal(Utility.Base64Encode("精英宝箱")));
            columnNameToIndexDict.Add("副本开启等级", reader.GetOrdinal(Utility.Base64Encode("副本开启等级")));
        }
    }
}

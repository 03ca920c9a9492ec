/*
 * Maps a dungeon ID to a loot ID by reading one row of the local SQLite cache per new dungeon and
 * remembering the result; text loading does nothing, so every value comes from the database.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

public class LastDungeonConfig : QuadeNoConfigBase
{
    private Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();       // dungeonId -> lootId

    public LastDungeonConfig(string name)
        : base(name)
    {
        tableIndex = "DungeonId";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns 0 for dungeon 0, a missing row or a read error; a found loot ID is cached.
    /// </summary>
    public uint GetLootIdByDungeonId(uint dungeonId)
    {
        if (dungeonId == 0)
            return 0;

        // Misses are not cached, so a dungeon with no row queries the database on every call.
        if (!allItems.ContainsKey(dungeonId))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                configName, Utility.Base64Encode(tableIndex), dungeonId));

            if (reader == null)
            {
                return 0;
            }
            if (!reader.HasRows)
            {
                reader.Close();
                return 0;
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    // Only the LootId cell is read here; a non-numeric value throws and the catch
                    // returns 0.
                    uint lootId = uint.Parse(reader.GetString(columnNameToIndexDict["LootId"]));
                    
                    // Stored under the requested dungeonId rather than the row's own, so the
                    // lookup below uses the same key.
                    allItems[dungeonId] = lootId;
                }

                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                return 0;
            }
        }

        // Example: the first call with dungeon 5 runs the query and stores 5 with its loot ID; a
        // second call with 5 returns that value straight from the dictionary.
        return allItems[dungeonId];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("DungeonId", reader.GetOrdinal(Utility.Base64Encode("DungeonId")));
            columnNameToIndexDict.Add("LootId", reader.GetOrdinal(Utility.Base64Encode("LootId")));
        }
    }
}

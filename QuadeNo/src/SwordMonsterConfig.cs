/*
 * Fetches one monster row by ID on first request, caches it in a dictionary and returns the cached
 * object for later requests with the same id. The query filters on the Base64-encoded form of
 * tableIndex, which the constructor sets to "ID", and reads only the first returned row. The name
 * column is resolved through LanguageManager when the row is parsed, and InitColumnNameToIndexDict
 * supplies column ordinals from the first row read.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class SwordMonsterBase
{
    public uint id;
    // monster表ID
    public uint monsterId;
    // 怪物名字
    public string monsterName;
    // 怪物头像
    public string monsterIcon;
    /// <summary>
    /// Parsed as an unsigned integer from the 难度系数 column.
    /// </summary>
    public uint ratio;
}

public class SwordMonsterConfig : QuadeNo.QuadeNoConfigBase
{
    // Key : ID
    private Dictionary<uint, SwordMonsterBase> allItems = new Dictionary<uint, SwordMonsterBase>();

    public SwordMonsterConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns null for id 0, a null reader, no matching rows or a parse exception; each miss is
    /// queried again on the next call because nothing is cached for it.
    /// </summary>
    public SwordMonsterBase GetSwordMonsterById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (reader == null)
            {
                return null;
            }
            if (!reader.HasRows)
            {
                reader.Close();
                return null;
            }
            try
            {
                // Only the first matching row is used; any further rows with the same ID are
                // ignored.
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    SwordMonsterBase swordMonsterBase = new SwordMonsterBase();
                    swordMonsterBase.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    swordMonsterBase.monsterId = uint.Parse(reader.GetString(columnNameToIndexDict["monsterID"]));
                    swordMonsterBase.monsterName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["名字"]));
                    swordMonsterBase.monsterIcon = reader.GetString(columnNameToIndexDict["头像"]);
                    swordMonsterBase.ratio = uint.Parse(reader.GetString(columnNameToIndexDict["难度系数"]));
                    // Stored under the parsed ID, while the final return indexes by the requested
                    // id, so the two must be equal for the lookup to succeed; the WHERE filter is
                    // what ties them together.
                    allItems.Add(swordMonsterBase.id, swordMonsterBase);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
                return null;
            }
        }
        return allItems[id];
    }

    /// <summary>
    /// Maps each readable column name to its ordinal via the Base64-encoded header; built once per
    /// instance.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("monsterID", reader.GetOrdinal(Utility.Base64Encode("monsterID")));
            columnNameToIndexDict.Add("名字", reader.GetOrdinal(Utility.Base64Encode("名字")));
            columnNameToIndexDict.Add("头像", reader.GetOrdinal(Utility.Base64Encode("头像")));
            columnNameToIndexDict.Add("难度系数", reader.GetOrdinal(Utility.Base64Encode("难度系数")));
        }
    }
}

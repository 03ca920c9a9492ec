/*
 * Fetches bond records from the local SQLite cache one ID at a time and keeps each in memory after
 * its first load. GetKarmaById builds the query, reads the first matching row, asks
 * InitColumnNameToIndexDict for the column ordinals and then parses each cell into a KarmaBase.
 * The ordinal map lives in the base class and is built from the first row read, so every later
 * query must return the same column layout.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

/// <summary>
/// One bond between characters, read from a single cache row.
/// </summary>
public class KarmaBase
{
    public uint Id;
    public uint objType;
    public uint objId;
    public uint effectType;
    public uint effectProbability;
    public uint effectPropType;
    public uint effectPropVal;
    public uint attackPowerRatio;
    public string karmaName;
}

public class KarmaConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Holds only successful loads; a failed or missing lookup is never stored, so it is queried
    /// again on the next call.
    /// </summary>
    private Dictionary<uint, KarmaBase> allItems = new Dictionary<uint, KarmaBase>();

    public KarmaConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    /// <summary>
    /// Returns true without reading the text, so all bond data arrives through database lookups.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Loads a bond by ID on first use and caches it; id 0 or a missing row yields null.
    /// </summary>
    public KarmaBase GetKarmaById(uint id)
    {
        if (id == 0)
            return null;

        if (!allItems.ContainsKey(id))
        {
            // The column name is Base64-encoded before it goes into the query, matching how the
            // table stores its headers; the ID is written into the SQL as a quoted value.
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                String.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                configName, Utility.Base64Encode("ID"), id));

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
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    KarmaBase item = new KarmaBase();
                    // Every numeric cell goes through uint.Parse, so a blank or non-numeric value
                    // throws, the catch below returns null and nothing is cached.
                    item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    item.objType = uint.Parse(reader.GetString(columnNameToIndexDict["对象类型"]));
                    item.objId = uint.Parse(reader.GetString(columnNameToIndexDict["对象ID"]));
                    item.effectType = uint.Parse(reader.GetString(columnNameToIndexDict["效果类型"]));
                    item.effectProbability = uint.Parse(reader.GetString(columnNameToIndexDict["效果触发概率"]));
                    item.effectPropType = uint.Parse(reader.GetString(columnNameToIndexDict["效果属性类型"]));
                    item.effectPropVal = uint.Parse(reader.GetString(columnNameToIndexDict["效果属性值"]));
                    item.attackPowerRatio = uint.Parse(reader.GetString(columnNameToIndexDict["效果出击威力率"]));
                    // The stored cell is a text key, resolved to the display name through
                    // LanguageManager.
                    item.karmaName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["缘分名称"]));

                    // Add throws on a duplicate key, but the guard above ensures the ID is absent
                    // unless the row's ID differs from the one queried.
                    allItems.Add(item.Id, item);
                }

                //最后关闭reader对象  
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }

        // Repeat calls return the same cached KarmaBase instance, so changes made by one caller
        // are seen by all.
        return allItems[id];
    }

    /// <summary>
    /// The null check is the only guard, so once the map is assigned it is never rebuilt for this
    /// config.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("对象类型", reader.GetOrdinal(Utility.Base64Encode("对象类型")));
            columnNameToIndexDict.Add("对象ID", reader.GetOrdinal(Utility.Base64Encode("对象ID")));
            columnNameToIndexDict.Add("效果类型", reader.GetOrdinal(Utility.Base64Encode("效果类型")));
            columnNameToIndexDict.Add("效果触发概率", reader.GetOrdinal(Utility.Base64Encode("效果触发概率")));
            columnNameToIndexDict.Add("效果属性类型", reader.GetOrdinal(Utility.Base64Encode("效果属性类型")));
            columnNameToIndexDict.Add("效果属性值", reader.GetOrdinal(Utility.Base64Encode("效果属性值")));
            columnNameToIndexDict.Add("效果出击威力率", reader.GetOrdinal(Utility.Base64Encode("效果出击威力率")));
            columnNameToIndexDict.Add("缘分名称", reader.GetOrdinal(Utility.Base64Encode("缘分名称")));

        }
    }
}

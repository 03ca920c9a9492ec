/*
 * Holds per-attribute recovery settings that reach one dictionary by two routes:
 * LoadConfigFromText fills it from text through FxConfig, and GetTimedvarssettingById queries
 * SQLite for a single row when an id is not yet present. Both routes parse the same four columns
 * and resolve the name through LanguageManager, and a queried row is stored so the next call for
 * that id is served from memory.
 */
using UnityEngine;
using System;
using QuadeNo;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class TimedvarssettingsBase
{
    // 属性ID
    public uint id;
    // 名称
    public string name;
    // 回复间隔
    public uint interval;
    // 单次回复点数
    public uint Value;

}

public class TimedvarssettingsConfig : QuadeNo.QuadeNoConfigBase
{
    // Key : Id
    private Dictionary<uint, TimedvarssettingsBase> allItems = new Dictionary<uint, TimedvarssettingsBase>();

    public TimedvarssettingsConfig(string name) : base(name)
    {
        tableIndex = "属性ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        // Emptied before parsing, so a text that fails to parse leaves no entries at all.
        allItems.Clear();

        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        allItems.Clear();
        for (int i = 0; i < config.GetCount(); i++)
        {
            TimedvarssettingsBase template = new TimedvarssettingsBase();
            template.id = uint.Parse(config.GetString(i, "属性ID"));
            template.interval = uint.Parse(config.GetString(i, "回复间隔"));
            template.Value = uint.Parse(config.GetString(i, "回复点数"));
            template.name = LanguageManager.Instance.GetTextById(config.GetString(i, "属性名称"));
            // Add throws on a repeated 属性ID, and the exception leaves LoadConfigFromText uncaught.
            allItems.Add(template.id, template);
        }
        return true;
    }

    /// <summary>
    /// Returns null for id 0 or on any query or parse failure, each failure logged with the table
    /// name and id.
    /// </summary>
    public TimedvarssettingsBase GetTimedvarssettingById(uint id)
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
                // Only the first matching row is read.
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    TimedvarssettingsBase template = new TimedvarssettingsBase();
                    template.id = uint.Parse(reader.GetString(columnNameToIndexDict["属性ID"]));
                    template.interval = uint.Parse(reader.GetString(columnNameToIndexDict["回复间隔"]));
                    template.Value = uint.Parse(reader.GetString(columnNameToIndexDict["回复点数"]));
                    template.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["属性名称"]));
                    // Indexer assignment overwrites an existing entry instead of throwing as Add
                    // would.
                    allItems[template.id] = template;
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return null;
            }
        }
        // Relies on the parsed 属性ID equalling the requested id, which the WHERE filter provides.
        return allItems[id];
    }
    /// <summary>
    /// Maps each readable column name to its ordinal through the Base64-encoded header; built once
    /// per instance.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("属性ID", reader.GetOrdinal(Utility.Base64Encode("属性ID")));
            columnNameToIndexDict.Add("回复间隔", reader.GetOrdinal(Utility.Base64Encode("回复间隔")));
            columnNameToIndexDict.Add("回复点数", reader.GetOrdinal(Utility.Base64Encode("回复点数")));
            columnNameToIndexDict.Add("属性名称", reader.GetOrdinal(Utility.Base64Encode("属性名称")));
        }
    }
}

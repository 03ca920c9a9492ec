/*
 * Holds ConsecrateTemplate rows keyed by ID, filled either in bulk from config text through
 * FxConfig or one row at a time from the ServerData SQLite table named configName. Both paths
 * parse the same three fields with uint.Parse into one cache. GetConsecrateTemplateByID queries
 * the database only for IDs not already cached, so either path can warm the cache for it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

public class ConsecrateConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Cache keyed by m_ID; a later row with the same ID replaces the earlier one, both here and in
    /// the database path.
    /// </summary>
    private Dictionary<uint, ConsecrateTemplate> allItems = new Dictionary<uint, ConsecrateTemplate>();

    public ConsecrateConfig(string name) : base(name)
    {
    }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }

        // Clearing happens only after the text parsed, so a parse failure returns false and leaves
        // the old cache intact, while a reload drops IDs missing from the new text.
        allItems.Clear();

        for (int Index = 0; Index < config.GetCount(); Index++)
        {
            ConsecrateTemplate item = new ConsecrateTemplate();
            item.m_ID = uint.Parse(config.GetString(Index, "id"));
            item.m_Days = uint.Parse(config.GetString(Index, "sign_in_sum_days"));
            item.m_LootIds = uint.Parse(config.GetString(Index, "lootid"));
            allItems[item.m_ID] = item;
        }

        return true;
    }

    public ConsecrateTemplate GetConsecrateTemplateByID(uint id)
    {
        if (allItems.ContainsKey(id) == false)
        {
            // Columns are looked up by Utility.Base64Encode of the logical name, so the WHERE
            // clause encodes "id" the same way InitColumnNameToIndexDict does.
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("id"), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    // Ordinals are resolved only while columnNameToIndexDict is null, so the first
                    // row read fixes them for every later lookup.
                    InitColumnNameToIndexDict(reader);

                    ConsecrateTemplate item = new ConsecrateTemplate();
                    item.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["id"]));
                    item.m_Days = uint.Parse(reader.GetString(columnNameToIndexDict["sign_in_sum_days"]));
                    item.m_LootIds = uint.Parse(reader.GetString(columnNameToIndexDict["lootid"]));
                    allItems[item.m_ID] = item;
                }
                reader.Close();
            }
            catch (Exception e)
            {
                // A read or uint.Parse failure returns null without caching, so the next call for
                // this ID queries again.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("id", reader.GetOrdinal(Utility.Base64Encode("id")));
            columnNameToIndexDict.Add("sign_in_sum_days", reader.GetOrdinal(Utility.Base64Encode("sign_in_sum_days")));
            columnNameToIndexDict.Add("lootid", reader.GetOrdinal(Utility.Base64Encode("lootid")));
        }
    }

}

/*
 * Caches level-up tip entries keyed by level. Entries are filled either by parsing config text
 * with FxConfig or on demand from the SQLite table, one level at a time. Each entry holds a level,
 * two lists decoded from JSON with MiniJSON and a numeric parameter. GetLevelUpTipByLevel checks
 * the cache first and queries the database only for a missing level, then caches the row it reads.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

public class LevelUpTipBase
{
    public uint level;
    public ArrayList currentTips;
    public ArrayList nextTips;
    public uint nextTipLevel;
}

public class LevelUpTipConfig : QuadeNoConfigBase
{
    private Dictionary<uint, LevelUpTipBase> allItems = new Dictionary<uint, LevelUpTipBase>();

    public LevelUpTipConfig(string name): base(name)
    {
        tableIndex = "等级";
    }

    public override bool LoadConfigFromText(string text)
    {
        // Clearing first makes a reload replace every entry instead of merging into the old ones.
        allItems.Clear();

        FxConfig cfg = new FxConfig();
        if (!cfg.LoadConfigFromText(text))
        {
            return false;
        }

        for (int i = 0; i < cfg.GetCount(); i++)
        {
            // A row that fails to parse, or repeats a level so that Add throws, is logged and
            // skipped while the rest still load.
            try
            {
                LevelUpTipBase item = new LevelUpTipBase();
                item.level = uint.Parse(cfg.GetString(i, "等级"));
                // A cell whose JSON decodes to something other than an array makes this cast
                // throw.
                item.currentTips = (ArrayList)MiniJSON.jsonDecode(cfg.GetString(i, "当前等级功能"));
                item.nextTips = (ArrayList)MiniJSON.jsonDecode(cfg.GetString(i, "期待点"));
                item.nextTipLevel = uint.Parse(cfg.GetString(i, "参数"));

                allItems.Add(item.level, item);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
        }
        return true;
    }

    public LevelUpTipBase GetLevelUpTipByLevel(uint id)
    {
        if (id == 0)
            return null;

        if (!allItems.ContainsKey(id))
        {
            // Filters on the Base64-encoded key column and puts the id inside double quotes.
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
                // The reader is closed before returning when the query finds no row.
                reader.Close();
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    LevelUpTipBase item = new LevelUpTipBase();
                    item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                    item.currentTips = (ArrayList)MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["当前等级功能"]));
                    item.nextTips = (ArrayList)MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["期待点"]));
                    item.nextTipLevel = uint.Parse(reader.GetString(columnNameToIndexDict["参数"]));

                    // The entry is stored under the level read from the row, not under the
                    // requested id.
                    allItems[item.level] = item;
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

        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        // The ordinals are resolved once, from the first reader seen, while the dictionary is
        // still null; the columns are named by Base64 encoding as in LevelConfig.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("当前等级功能", reader.GetOrdinal(Utility.Base64Encode("当前等级功能")));
            columnNameToIndexDict.Add("期待点", reader.GetOrdinal(Utility.Base64Encode("期待点")));
            columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
        }
    }
}

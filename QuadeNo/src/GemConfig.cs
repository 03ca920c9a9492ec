/*
 * Reads gem rows from the SQLite table named by configName one ID at a time. Each parsed GemBase
 * is cached, so a repeated request skips the query. GetGemById queries on the encoded ID column,
 * uses only the first row, builds the shared column map on first use and parses every column as
 * uint. A missing row, null reader or parse failure is logged and returns null without caching
 * anything, so the next call for that ID queries again.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;

public class GemConfig : QuadeNoConfigBase
{
    public const uint INVALID_COMBINE_DEST = 0;     // 0 描述为“无”，故无合成对象

    /// <summary>
    /// Cache of gems already read, keyed by Id. Only GetGemById fills it, and nothing clears it.
    /// </summary>
    private Dictionary<uint, GemBase> allItems = new Dictionary<uint, GemBase>();

    public GemConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        // Gem rows are read from the database on demand, so text loading does nothing and reports
        // success.
        return true;
    }

    public GemBase GetGemById(uint id)
    {
        // This check runs before the cache or the database. Passing the afterGemId of a gem with
        // no combine target therefore returns null without logging.
        if(id == INVALID_COMBINE_DEST)
        {
            return null;
        }

        if (!allItems.ContainsKey(id))
        {
            // Compares the Utility.Base64Encode form of the ID header with the id written as a
            // quoted string. For example, id 305 gives the condition = "305".
            SqliteDataReader _reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                                                                                configName,
                                                                                Utility.Base64Encode("ID"),
                                                                                id));

            if (_reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!_reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                if (_reader.Read())
                {
                    // Must run before the column lookups below, because the map stays null until
                    // the first row is read.
                    InitColumnNameToIndexDict(_reader);

                    GemBase _gem = new GemBase()
                    {
                        Id = uint.Parse(_reader.GetString(columnNameToIndexDict["ID"])),
                        level = uint.Parse(_reader.GetString(columnNameToIndexDict["宝石等级"])),
                        propType = uint.Parse(_reader.GetString(columnNameToIndexDict["属性类型"])),
                        propValue = uint.Parse(_reader.GetString(columnNameToIndexDict["属性数值"])),
                        afterGemId = uint.Parse(_reader.GetString(columnNameToIndexDict["合成目标"])),
						needNum = uint.Parse(_reader.GetString(columnNameToIndexDict["合成数量"])),
						price = uint.Parse(_reader.GetString(columnNameToIndexDict["身价"]))
                    };

                    allItems[_gem.Id] = _gem;
                }

                _reader.Close();
            }
            catch (Exception e)
            {
                // Reached when a cell is not a valid uint or a header is missing. Nothing is
                // cached in that case.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }

        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        // Built once per instance. Later readers also come from SELECT * on the same table, so the
        // same ordinals are reused.
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("宝石等级", reader.GetOrdinal(Utility.Base64Encode("宝石等级")));
            columnNameToIndexDict.Add("属性类型", reader.GetOrdinal(Utility.Base64Encode("属性类型")));
            columnNameToIndexDict.Add("属性数值", reader.GetOrdinal(Utility.Base64Encode("属性数值")));
            columnNameToIndexDict.Add("合成目标", reader.GetOrdinal(Utility.Base64Encode("合成目标")));
			columnNameToIndexDict.Add("合成数量", reader.GetOrdinal(Utility.Base64Encode("合成数量")));
			columnNameToIndexDict.Add("身价", reader.GetOrdinal(Utility.Base64Encode("身价")));
        }
    }
}

/*
 * Loads the whole exchange table into an id-keyed dictionary the first time either getter runs
 * while the dictionary is empty, then serves later lookups from memory. GetData reads every row,
 * parses the numeric columns and resolves the description text id through LanguageManager;
 * InitColumnNameToIndexDict caches column ordinals on the first row. nowExchangeNum is not filled
 * by GetData.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class SwordExchangeBase
{
    public uint id;
    public uint lootId;
    public uint exchangeScore;
    public uint exchangeType;
    public uint exchangeNum;
    public string desc;
    /// <summary>
    /// GetData leaves this at 0; any count kept here is set elsewhere.
    /// </summary>
    public uint nowExchangeNum;
}

public class SwordExchangeConfig : QuadeNo.QuadeNoConfigBase
{
    // Key : ID
    private Dictionary<uint, SwordExchangeBase> allItems = new Dictionary<uint, SwordExchangeBase>();

    public SwordExchangeConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns the cached dictionary itself, so a caller that changes it changes what
    /// GetSwordExchangeById sees.
    /// </summary>
    public Dictionary<uint, SwordExchangeBase> GetAllExchangeList()
    {
        if (allItems.Count == 0)
        {
            GetData();
        }
        return allItems;
    }

    public SwordExchangeBase GetSwordExchangeById(uint id)
    {
        if (allItems.Count == 0)
        {
            GetData();
        }
        // An unknown id gives null rather than an exception.
        return allItems.ContainsKey(id) ? allItems[id] : null;
    }

    private void GetData()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            return;
        }
        if (!reader.HasRows)
        {
            return;
        }
        try
        {
            while (reader.Read())
            {
                // Builds the ordinal map once; every later row and query reuses it.
                InitColumnNameToIndexDict(reader);
                SwordExchangeBase swordExchange = new SwordExchangeBase();
                swordExchange.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                swordExchange.lootId = uint.Parse(reader.GetString(columnNameToIndexDict["兑换lootId"]));
                swordExchange.exchangeScore = uint.Parse(reader.GetString(columnNameToIndexDict["消耗积分"]));
                swordExchange.exchangeType = uint.Parse(reader.GetString(columnNameToIndexDict["限制类型"]));
                swordExchange.exchangeNum = uint.Parse(reader.GetString(columnNameToIndexDict["兑换次数"]));
                swordExchange.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["描述信息"]));
                // Add throws on a repeated ID; the catch below logs it, rows read before it stay
                // loaded and the rest are skipped.
                allItems.Add(swordExchange.id, swordExchange);
            }
            reader.Close();
        }
        catch (Exception ex)
        {
            // Only logs, so callers get whatever rows were added before the failure.
            Debug.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// Maps each readable column name to its ordinal, looked up by the Base64-encoded header; built
    /// once per instance.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("兑换lootId", reader.GetOrdinal(Utility.Base64Encode("兑换lootId")));
            columnNameToIndexDict.Add("消耗积分", reader.GetOrdinal(Utility.Base64Encode("消耗积分")));
            columnNameToIndexDict.Add("限制类型", reader.GetOrdinal(Utility.Base64Encode("限制类型")));
            columnNameToIndexDict.Add("兑换次数", reader.GetOrdinal(Utility.Base64Encode("兑换次数")));
            columnNameToIndexDict.Add("描述信息", reader.GetOrdinal(Utility.Base64Encode("描述信息")));
        }
    }
}

/*
 * Loads the whole invite reward table into a dictionary keyed by ID the first time either getter
 * finds it empty. GetInviteRewardById returns null for 0 or an unknown ID. GetAllRewardList
 * returns a new list, so callers can add to or remove from it without touching the cache. The
 * reward objects inside that list are the cached ones.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;

public class InviteRewardBase
{
    public uint id;
    public uint type;
    public uint condition;
    public uint num;
    public uint lootId;
}

public class InviteRewardConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by the parsed ID column. A repeated ID keeps the last row read.
    /// </summary>
    Dictionary<uint, InviteRewardBase> allItems = new Dictionary<uint, InviteRewardBase>();

    public InviteRewardConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public InviteRewardBase GetInviteRewardById(uint id)
    {
        // ID 0 returns null before any load is attempted.
        if (id == 0)
        {
            return null;
        }

        // An empty map is the not-loaded marker. If the table has no rows, every call queries
        // again.
        if (allItems.Count == 0)
        {
            GetData();
        }

        if (!allItems.ContainsKey(id))
        {
            return null;
        }

        return allItems[id];
    }

    public List<InviteRewardBase> GetAllRewardList()
    {
        if (allItems.Count == 0)
        {
            GetData();
        }

        // The order follows Dictionary enumeration, which is not guaranteed to match the table
        // order.
        return new List<InviteRewardBase>(allItems.Values);
    }

    /// <summary>
    /// Has no guard of its own; callers check Count before calling it.
    /// </summary>
    void GetData()
    {
        SqliteDataReader _reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}",
                                                                            configName));

        if (_reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!_reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (_reader.Read())
            {
                // Builds the column map from the first row and reuses it for the rest.
                InitColumnNameToIndexDict(_reader);

                // The loot column is stored as lootId. Every column must parse as uint, or the
                // catch below runs.
                InviteRewardBase _rillMarket = new InviteRewardBase()
                {
                    id = uint.Parse(_reader.GetString(columnNameToIndexDict["ID"])),
                    type = uint.Parse(_reader.GetString(columnNameToIndexDict["type"])),
                    condition = uint.Parse(_reader.GetString(columnNameToIndexDict["condition"])),
                    num = uint.Parse(_reader.GetString(columnNameToIndexDict["num"])),
                    lootId = uint.Parse(_reader.GetString(columnNameToIndexDict["loot"]))
                };

                allItems[_rillMarket.id] = _rillMarket;
            }

            _reader.Close();
        }
        catch (Exception e)
        {
            // Rows read before the exception stay cached. Count is then above zero, so no reload
            // happens later.
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("type", reader.GetOrdinal(Utility.Base64Encode("type")));
            columnNameToIndexDict.Add("condition", reader.GetOrdinal(Utility.Base64Encode("condition")));
            columnNameToIndexDict.Add("num", reader.GetOrdinal(Utility.Base64Encode("num")));
            columnNameToIndexDict.Add("loot", reader.GetOrdinal(Utility.Base64Encode("loot")));
        }
    }
}

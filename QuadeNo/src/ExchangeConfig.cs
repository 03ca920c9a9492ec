/*
 * Loads every row of the exchange table from the SQLite config database, the first time any query
 * needs it, and answers later lookups from that cache. Each public method calls GetData first. A
 * read that stores no rows leaves the cache empty, so the next call tries again. Column positions
 * are looked up once, by Base64-encoded column name, and reused for every row.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Black-market exchanges, offered one after another in id order; the whole table is read once on
/// first use.
/// </summary>
public class ExchangeConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Sorted by id ascending, which GetMaxExchangeId and GetNextExchangeTemplateById rely on.
    /// </summary>
    private SortedDictionary<uint, ExchangeTemplate> allItems = new SortedDictionary<uint, ExchangeTemplate>();

    public ExchangeConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        if (allItems.Count > 0)
        {
            return;
        }

        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (reader.Read())
            {
                // Runs for each row but only builds the map while columnNameToIndexDict is null.
                InitColumnNameToIndexDict(reader);
                ExchangeTemplate item = new ExchangeTemplate();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.composeId = uint.Parse(reader.GetString(columnNameToIndexDict["composeId"]));
                item.lootId = uint.Parse(reader.GetString(columnNameToIndexDict["lootId"]));
                item.dungeonId = uint.Parse(reader.GetString(columnNameToIndexDict["dungeonId"]));
                // A repeated id replaces the earlier row.
                allItems[item.id] = item;
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// The highest exchange id, 0 for an empty table.
    /// </summary>
    public uint GetMaxExchangeId()
    {
        GetData();
        uint maxId = 0;
        // Keys come in ascending order, so the last one seen is the maximum: ids 3, 7 and 12 give
        // 12.
        foreach (uint id in allItems.Keys)
        {
            maxId = id;
        }
        return maxId;
    }

    /// <summary>
    /// The exchange that follows the given one: the lowest id above it, or null after the last.
    /// </summary>
    public ExchangeTemplate GetNextExchangeTemplateById(uint id)
    {
        GetData();
        // Values come in ascending id order, so the first one above the given id is the next
        // exchange: with ids 3, 7 and 12, id 7 gives 12 and id 0 gives 3.
        foreach (ExchangeTemplate item in allItems.Values)
        {
            if (item.id > id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Ids of the items that some exchange takes, the first item of its consumption.
    /// </summary>
    public List<uint> GetAllItemsCanExchange()
    {
        GetData();
        List<uint> itemIds = new List<uint>();
        foreach (ExchangeTemplate item in allItems.Values)
        {
            ConsumptionTemplate cost = ConfigInstance.Instance().GetConsumption(item.composeId);
            data.PBUIntPair first = cost == null ? null : cost.GetFirstConsumptionItem();
            // Each item id is listed once, in the order first seen.
            if (first != null && !itemIds.Contains(first.first))
            {
                itemIds.Add(first.first);
            }
        }
        return itemIds;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("composeId", reader.GetOrdinal(Utility.Base64Encode("composeId")));
            columnNameToIndexDict.Add("lootId", reader.GetOrdinal(Utility.Base64Encode("lootId")));
            columnNameToIndexDict.Add("dungeonId", reader.GetOrdinal(Utility.Base64Encode("dungeonId")));
        }
    }
}

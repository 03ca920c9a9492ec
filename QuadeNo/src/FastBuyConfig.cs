/*
 * Loads the fast-buy price table into a list on the first lookup and picks the price step for a
 * buy type and the number of buys already made. The steps of one type act as tiers: each row
 * applies from its times value up to the next larger times of that type. GetFastBuyBaseById scans
 * the whole list on each call.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Fast-buy price steps by buy type and the number of buys made today; the whole table is read
/// once on first use.
/// </summary>
public class FastBuyConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// A list rather than a dictionary, because several rows share a buy type. Rows keep the order
    /// the reader returned them, which matters only for ties.
    /// </summary>
    private List<FastBuyBase> allItems = new List<FastBuyBase>();

    public FastBuyConfig(string name) : base(name)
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
                InitColumnNameToIndexDict(reader);
                FastBuyBase item = new FastBuyBase();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.buyType = uint.Parse(reader.GetString(columnNameToIndexDict["buyType"]));
                item.times = uint.Parse(reader.GetString(columnNameToIndexDict["times"]));
                item.consumptionId = uint.Parse(reader.GetString(columnNameToIndexDict["consumptionId"]));
                item.val = uint.Parse(reader.GetString(columnNameToIndexDict["val"]));
                allItems.Add(item);
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// The step of this buy type with the most buys not above times; null when the type has none.
    /// </summary>
    public FastBuyBase GetFastBuyBaseById(uint buyType, int times)
    {
        GetData();
        FastBuyBase found = null;
        foreach (FastBuyBase item in allItems)
        {
            // Keeps the highest times not above the request, and the strict greater-than keeps the
            // first of two rows with equal times. Example: with steps at times 0, 5 and 10, a
            // request of 7 picks the step of 5 and a request of 12 picks 10. The uint and int
            // compare as long, so a negative times matches nothing and the method returns null.
            if (item.buyType == buyType && item.times <= times && (found == null || item.times > found.times))
            {
                found = item;
            }
        }
        return found;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("buyType", reader.GetOrdinal(Utility.Base64Encode("buyType")));
            columnNameToIndexDict.Add("times", reader.GetOrdinal(Utility.Base64Encode("times")));
            columnNameToIndexDict.Add("consumptionId", reader.GetOrdinal(Utility.Base64Encode("consumptionId")));
            columnNameToIndexDict.Add("val", reader.GetOrdinal(Utility.Base64Encode("val")));
        }
    }
}

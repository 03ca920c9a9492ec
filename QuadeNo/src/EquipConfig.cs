/*
 * Reads the equipment table from the game database into a dictionary keyed by ID on the first
 * GetEquipById call, and answers every later lookup from memory. GetData runs the query.
 * InitColumnNameToIndexDict maps column names to ordinals once, from the first row. Each row is
 * then parsed into an EquipTemplate, and rows read before a failure stay loaded.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Equipment stats by equipment id (the item's sub-table id); the whole table is read once on
/// first use.
/// </summary>
public class EquipConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Filled only by GetData, and a non-empty dictionary is what marks the table as loaded. A
    /// later row with the same ID replaces the earlier one.
    /// </summary>
    private Dictionary<uint, EquipTemplate> allItems = new Dictionary<uint, EquipTemplate>();

    public EquipConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        // This count is the only load guard: an empty or missing table leaves the dictionary
        // empty, so the table is queried again on the next lookup.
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

        // Any parse or column failure jumps to the catch, which stops reading. Rows already stored
        // stay, and since the dictionary is then non-empty, the remaining rows are never read.
        try
        {
            while (reader.Read())
            {
                // Runs for every row but builds the map only once, because the ordinals are the
                // same for all rows of one query.
                InitColumnNameToIndexDict(reader);
                EquipTemplate item = new EquipTemplate();
                item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.equipType = uint.Parse(reader.GetString(columnNameToIndexDict["equipType"]));
                item.maxStarCount = uint.Parse(reader.GetString(columnNameToIndexDict["maxStarCount"]));
                item.propType1 = uint.Parse(reader.GetString(columnNameToIndexDict["propType1"]));
                item.primiVal1 = uint.Parse(reader.GetString(columnNameToIndexDict["primiVal1"]));
                // InvariantCulture keeps the decimal point fixed, so text like 1.5 reads as 1.5 on
                // any device locale. The integer columns throw on negative or non-numeric text.
                item.growthVal = float.Parse(reader.GetString(columnNameToIndexDict["growthVal"]), System.Globalization.CultureInfo.InvariantCulture);
                item.priceBase = uint.Parse(reader.GetString(columnNameToIndexDict["priceBase"]));
                item.priceGrowth = uint.Parse(reader.GetString(columnNameToIndexDict["priceGrowth"]));
                allItems[item.Id] = item;
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Null when no row has this id.
    /// </summary>
    public EquipTemplate GetEquipById(uint id)
    {
        GetData();
        if (!allItems.ContainsKey(id))
        {
            return null;
        }
        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            // Each column is looked up under the name passed through Utility.Base64Encode, while
            // the dictionary keeps the plain name that GetData indexes by.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("equipType", reader.GetOrdinal(Utility.Base64Encode("equipType")));
            columnNameToIndexDict.Add("maxStarCount", reader.GetOrdinal(Utility.Base64Encode("maxStarCount")));
            columnNameToIndexDict.Add("propType1", reader.GetOrdinal(Utility.Base64Encode("propType1")));
            columnNameToIndexDict.Add("primiVal1", reader.GetOrdinal(Utility.Base64Encode("primiVal1")));
            columnNameToIndexDict.Add("growthVal", reader.GetOrdinal(Utility.Base64Encode("growthVal")));
            columnNameToIndexDict.Add("priceBase", reader.GetOrdinal(Utility.Base64Encode("priceBase")));
            columnNameToIndexDict.Add("priceGrowth", reader.GetOrdinal(Utility.Base64Encode("priceGrowth")));
        }
    }
}

/*
 * Loads the formation book data table on first use into FormBookDataTemplate objects keyed by ID.
 * Each row has two property groups whose columns differ only by a suffix, 1 or 2. ReadProp builds
 * one group from its suffix, and InitColumnNameToIndexDict registers the same suffixed names, so
 * the two must use matching names.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Formation-book line values by id; the whole table is read once on first use.
/// </summary>
public class FormBookDataConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, FormBookDataTemplate> allItems = new Dictionary<uint, FormBookDataTemplate>();

    public FormBookDataConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        // Non-empty means loaded. An empty table is queried again on every lookup, and a failure
        // after some rows keeps those rows.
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
                FormBookDataTemplate item = new FormBookDataTemplate();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.prop1 = ReadProp(reader, "1");
                item.prop2 = ReadProp(reader, "2");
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
    /// Requires the four suffixed keys from InitColumnNameToIndexDict. An unknown suffix throws
    /// KeyNotFoundException, which the catch in GetData turns into a log entry and an end of
    /// loading.
    /// </summary>
    private SingleFormBookData ReadProp(SqliteDataReader reader, string index)
    {
        SingleFormBookData prop = new SingleFormBookData();
        prop.propType = uint.Parse(reader.GetString(columnNameToIndexDict["propType" + index]));
        // primiValue and growthValue parse as int, so negative values are allowed. propType and
        // addRatio parse as uint and throw on a minus sign.
        prop.primiValue = int.Parse(reader.GetString(columnNameToIndexDict["primiValue" + index]));
        prop.growthValue = int.Parse(reader.GetString(columnNameToIndexDict["growthValue" + index]));
        // Any non-zero number is true: 2 gives true and 0 gives false.
        prop.addRatio = uint.Parse(reader.GetString(columnNameToIndexDict["addRatio" + index])) != 0;
        return prop;
    }

    /// <summary>
    /// Null when no row has this id.
    /// </summary>
    public FormBookDataTemplate GetFormBookDataById(uint id)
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
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            // Adding a third group means adding its suffix here and a matching ReadProp call in
            // GetData. Ordinals come from the Utility.Base64Encode form of each name.
            foreach (string index in new string[] { "1", "2" })
            {
                columnNameToIndexDict.Add("propType" + index, reader.GetOrdinal(Utility.Base64Encode("propType" + index)));
                columnNameToIndexDict.Add("primiValue" + index, reader.GetOrdinal(Utility.Base64Encode("primiValue" + index)));
                columnNameToIndexDict.Add("growthValue" + index, reader.GetOrdinal(Utility.Base64Encode("growthValue" + index)));
                columnNameToIndexDict.Add("addRatio" + index, reader.GetOrdinal(Utility.Base64Encode("addRatio" + index)));
            }
        }
    }
}

/*
 * Loads the error-code table into a dictionary keyed by ID on the first GetErrorById call and
 * serves later lookups from memory. GetData reads the rows, and InitColumnNameToIndexDict maps the
 * three column names to ordinals from the first row.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Error codes of the server's replies; the whole table is read once on first use.
/// </summary>
public class ErrorConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, ErrorBase> allItems = new Dictionary<uint, ErrorBase>();

    public ErrorConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        // An empty dictionary means not loaded, so an empty table or a failed query is retried on
        // the next lookup. A load that fails midway keeps the rows read so far and is not retried.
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
                ErrorBase item = new ErrorBase();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.errorType = uint.Parse(reader.GetString(columnNameToIndexDict["errorType"]));
                // stringId stays as the text read. The two numeric columns throw on non-numeric
                // text, which ends the load through the catch.
                item.stringId = reader.GetString(columnNameToIndexDict["stringId"]);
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
    /// Null when no row has this code.
    /// </summary>
    public ErrorBase GetErrorById(uint id)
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
            // Ordinals are found under the Utility.Base64Encode form of each name, while GetData
            // indexes by the plain name.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("errorType", reader.GetOrdinal(Utility.Base64Encode("errorType")));
            columnNameToIndexDict.Add("stringId", reader.GetOrdinal(Utility.Base64Encode("stringId")));
        }
    }
}

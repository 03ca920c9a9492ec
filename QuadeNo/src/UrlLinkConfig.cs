/*
 * Loads the client-type link table from the local SQLite database into a dictionary keyed by
 * clientType and answers lookups from it. GetUrlTemplateByClientType calls GetData first, so the
 * query runs on the first lookup and is skipped while the dictionary holds any row.
 * InitColumnNameToIndexDict maps each column name to its ordinal once, on the first row read, and
 * every row after reuses that map.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Share and review links by client type; the whole table is read once on first use.
/// </summary>
public class UrlLinkConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, UrlLinkTemplate> allItems = new Dictionary<uint, UrlLinkTemplate>();

    public UrlLinkConfig(string name) : base(name)
    {
        tableIndex = "clientType";
    }

    private void GetData()
    {
        // An empty dictionary means the query runs again, so a table that had no rows, or failed
        // before any row was stored, is read anew on each lookup.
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
                UrlLinkTemplate item = new UrlLinkTemplate();
                // A later row with the same clientType replaces the earlier one.
                item.clientType = uint.Parse(reader.GetString(columnNameToIndexDict["clientType"]));
                item.shareUrl = reader.GetString(columnNameToIndexDict["shareUrl"]);
                item.commentUrl = reader.GetString(columnNameToIndexDict["commentUrl"]);
                allItems[item.clientType] = item;
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            // Rows stored before the exception stay loaded; a uint.Parse failure on clientType
            // lands here too.
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Null when the client type has no row.
    /// </summary>
    public UrlLinkTemplate GetUrlTemplateByClientType(uint clientType)
    {
        GetData();
        if (!allItems.ContainsKey(clientType))
        {
            return null;
        }
        return allItems[clientType];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            // Columns are looked up by the Base64-encoded form of their names.
            columnNameToIndexDict.Add("clientType", reader.GetOrdinal(Utility.Base64Encode("clientType")));
            columnNameToIndexDict.Add("shareUrl", reader.GetOrdinal(Utility.Base64Encode("shareUrl")));
            columnNameToIndexDict.Add("commentUrl", reader.GetOrdinal(Utility.Base64Encode("commentUrl")));
        }
    }
}

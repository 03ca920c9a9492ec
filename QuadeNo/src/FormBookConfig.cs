/*
 * Loads the formation book table on first use into FormBookTemplate objects keyed by ID, decoding
 * each row's pos2ValueId JSON into a line-to-id map. GetFormBookById serves every later lookup
 * from memory.
 */
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Formation books by id (the item's sub-table id); the whole table is read once on first use.
/// </summary>
public class FormBookConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, FormBookTemplate> allItems = new Dictionary<uint, FormBookTemplate>();

    public FormBookConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        // An empty dictionary means not loaded, so an empty table is queried again on each lookup.
        // After a midway failure the rows read so far stay, and loading is not retried.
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
                FormBookTemplate item = new FormBookTemplate();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                // ID and bestUseLevel throw on non-numeric text, which ends the load through the
                // catch.
                item.bestUseLevel = uint.Parse(reader.GetString(columnNameToIndexDict["bestUseLevel"]));
                // A JSON array of [line, FormBookData id] pairs, e.g. [[0,1],[1,2]].
                ArrayList pairs = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["pos2ValueId"])) as ArrayList;
                if (pairs != null)
                {
                    foreach (object pair in pairs)
                    {
                        ArrayList posAndId = pair as ArrayList;
                        item.pos2ValueId[uint.Parse(posAndId[0].ToString())] = uint.Parse(posAndId[1].ToString());
                    }
                }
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
    /// Null when no row has this id.
    /// </summary>
    public FormBookTemplate GetFormBookById(uint id)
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
            // Each ordinal is found under the Utility.Base64Encode form of the name.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("bestUseLevel", reader.GetOrdinal(Utility.Base64Encode("bestUseLevel")));
            columnNameToIndexDict.Add("pos2ValueId", reader.GetOrdinal(Utility.Base64Encode("pos2ValueId")));
        }
    }
}

/*
 * Loads the fight buff table on first use into FightBuffBase objects keyed by ID, turning each
 * row's params JSON into per-parameter values. GetData reads and decodes the rows, and
 * InitColumnNameToIndexDict maps the two columns once. GetFightBuffById then serves lookups from
 * memory.
 */
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

/// <summary>
/// Fight buffs (the blood-fight buffs) by id; the whole table is read once on first use.
/// </summary>
public class FightBuffConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, FightBuffBase> allItems = new Dictionary<uint, FightBuffBase>();

    public FightBuffConfig(string name) : base(name)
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
                // The constructor sets every EFightBuffParams value to 0, so parameters missing
                // from the JSON read as 0 rather than being absent.
                FightBuffBase item = new FightBuffBase();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                // A JSON array of [EFightBuffParams, value] pairs, e.g. [[4,1000]].
                ArrayList pairs = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["params"])) as ArrayList;
                // Text that does not decode to an array leaves every parameter at 0. An element
                // that is not a two-item array throws and ends the load through the catch. A
                // repeated parameter keeps its last value.
                if (pairs != null)
                {
                    foreach (object pair in pairs)
                    {
                        ArrayList paramAndValue = pair as ArrayList;
                        // The cast accepts any number, so a parameter id not defined in
                        // EFightBuffParams is still added as a key.
                        item.allFightBuffVals[(EFightBuffParams)uint.Parse(paramAndValue[0].ToString())] = uint.Parse(paramAndValue[1].ToString());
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
    public FightBuffBase GetFightBuffById(uint id)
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
            columnNameToIndexDict.Add("params", reader.GetOrdinal(Utility.Base64Encode("params")));
        }
    }
}

/*
 * Loads the fight talk table on first use and groups its rows by ID, so one talk id holds several
 * steps. GetData parses each row, including its JSON list of positions, and appends it to its
 * talk's list. GetFightTalkById then hands back a talk's steps from memory.
 */
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Fight talks: every talk id has its steps in table order. The whole table is read once on first
/// use.
/// </summary>
public class FightTalkConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Each list keeps the rows of one ID in the order the reader returned them. The query has no
    /// ORDER BY.
    /// </summary>
    private Dictionary<uint, List<FightTalkBase>> allItems = new Dictionary<uint, List<FightTalkBase>>();

    public FightTalkConfig(string name) : base(name)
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
                FightTalkBase item = new FightTalkBase();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.actionType = uint.Parse(reader.GetString(columnNameToIndexDict["actionType"]));
                item.fighterId = uint.Parse(reader.GetString(columnNameToIndexDict["fighterId"]));
                item.pos = uint.Parse(reader.GetString(columnNameToIndexDict["pos"]));
                item.detailId = reader.GetString(columnNameToIndexDict["detailId"]);
                // A JSON array of positions, e.g. [1,2].
                ArrayList positions = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["actionPos"])) as ArrayList;
                // Text that does not decode to an array leaves actionPos empty. A value that is
                // not a whole non-negative number throws and ends the load.
                if (positions != null)
                {
                    foreach (object position in positions)
                    {
                        item.actionPos.Add(uint.Parse(position.ToString()));
                    }
                }
                // Unlike the single-row tables, a repeated ID is expected here: the first row of
                // an id creates its list and every later row is appended. Example: rows with IDs
                // 7, 7 and 9 give id 7 two steps and id 9 one.
                if (!allItems.ContainsKey(item.id))
                {
                    allItems[item.id] = new List<FightTalkBase>();
                }
                allItems[item.id].Add(item);
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// The steps of the talk; an empty list when the talk has none.
    /// </summary>
    public List<FightTalkBase> GetFightTalkById(uint id)
    {
        GetData();
        if (!allItems.ContainsKey(id))
        {
            // Returns a new empty list on each miss, so callers can iterate without a null check.
            // On a hit the cached list itself is returned, so changing it changes every later
            // result for that id.
            return new List<FightTalkBase>();
        }
        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("actionType", reader.GetOrdinal(Utility.Base64Encode("actionType")));
            columnNameToIndexDict.Add("fighterId", reader.GetOrdinal(Utility.Base64Encode("fighterId")));
            columnNameToIndexDict.Add("pos", reader.GetOrdinal(Utility.Base64Encode("pos")));
            columnNameToIndexDict.Add("detailId", reader.GetOrdinal(Utility.Base64Encode("detailId")));
            columnNameToIndexDict.Add("actionPos", reader.GetOrdinal(Utility.Base64Encode("actionPos")));
        }
    }
}

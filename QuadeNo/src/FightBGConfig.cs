/*
 * Loads the fight backgrounds into a list on first use, then answers lookups by ID and random
 * picks from it. GetData fills the list, and both public methods call it first.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Fight backgrounds by id; the whole table is read once on first use.
/// </summary>
public class FightBGConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Kept as a list so GetRandomBG can index it directly. A lookup by ID is therefore a linear
    /// scan.
    /// </summary>
    private List<FightBGTemplate> allItems = new List<FightBGTemplate>();

    public FightBGConfig(string name) : base(name)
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
                FightBGTemplate item = new FightBGTemplate();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.atlasResName = reader.GetString(columnNameToIndexDict["atlasResName"]);
                item.spriteName = reader.GetString(columnNameToIndexDict["spriteName"]);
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
    /// Null when no row has this id.
    /// </summary>
    public FightBGTemplate GetFightBGById(uint id)
    {
        GetData();
        // Find returns the first row with this ID in list order, or null when none matches.
        return allItems.Find(item => item.id == id);
    }

    /// <summary>
    /// Any one of the backgrounds; null for an empty table.
    /// </summary>
    public FightBGTemplate GetRandomBG()
    {
        GetData();
        if (allItems.Count == 0)
        {
            return null;
        }
        // Random.Range with int arguments excludes the upper bound, so for three backgrounds the
        // index is 0, 1 or 2 with equal chance. The empty check above keeps the range from being 0
        // to 0.
        return allItems[UnityEngine.Random.Range(0, allItems.Count)];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            // Ordinals are looked up under the Utility.Base64Encode form of each name.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("atlasResName", reader.GetOrdinal(Utility.Base64Encode("atlasResName")));
            columnNameToIndexDict.Add("spriteName", reader.GetOrdinal(Utility.Base64Encode("spriteName")));
        }
    }
}

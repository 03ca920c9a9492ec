/*
 * Loads the fight look table into a dictionary keyed by ID on the first GetFightAnimaById call.
 * GetData reads each row into a FightAnimaBase, and InitColumnNameToIndexDict maps the nine column
 * names to ordinals once, from the first row. Later lookups never touch the database.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Fighter looks by fight animation id; the whole table is read once on first use.
/// </summary>
public class FightAnimaConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Non-empty means loaded, and a repeated ID keeps the last row read.
    /// </summary>
    private Dictionary<uint, FightAnimaBase> allItems = new Dictionary<uint, FightAnimaBase>();

    public FightAnimaConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    private void GetData()
    {
        // An empty table or a failed query leaves this empty, so the query runs again on the next
        // lookup. A failure after some rows keeps those rows and stops further loading.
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
                FightAnimaBase item = new FightAnimaBase();
                item.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                // Path, sprite, clip and effect columns are kept as read, with no check here that
                // they name an existing resource.
                item.m_PrefabPath = reader.GetString(columnNameToIndexDict["PrefabPath"]);
                item.m_ImageAtlasPath = reader.GetString(columnNameToIndexDict["ImageAtlasPath"]);
                item.m_ImageSpriteName = reader.GetString(columnNameToIndexDict["ImageSpriteName"]);
                // WarriorType is the only column besides ID that is parsed. Non-numeric text
                // throws and ends the load through the catch.
                item.m_WarriorType = uint.Parse(reader.GetString(columnNameToIndexDict["WarriorType"]));
                item.m_BorthClip = reader.GetString(columnNameToIndexDict["BorthClip"]);
                item.m_AttackClip = reader.GetString(columnNameToIndexDict["AttackClip"]);
                item.m_AttackedClip = reader.GetString(columnNameToIndexDict["AttackedClip"]);
                item.m_AttackEffect = reader.GetString(columnNameToIndexDict["AttackEffect"]);
                allItems[item.m_ID] = item;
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
    public FightAnimaBase GetFightAnimaById(uint id)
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
            // Each ordinal is found under the Utility.Base64Encode form of the column name. A
            // missing column makes GetOrdinal throw on the first row, so no row is loaded.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("PrefabPath", reader.GetOrdinal(Utility.Base64Encode("PrefabPath")));
            columnNameToIndexDict.Add("ImageAtlasPath", reader.GetOrdinal(Utility.Base64Encode("ImageAtlasPath")));
            columnNameToIndexDict.Add("ImageSpriteName", reader.GetOrdinal(Utility.Base64Encode("ImageSpriteName")));
            columnNameToIndexDict.Add("WarriorType", reader.GetOrdinal(Utility.Base64Encode("WarriorType")));
            columnNameToIndexDict.Add("BorthClip", reader.GetOrdinal(Utility.Base64Encode("BorthClip")));
            columnNameToIndexDict.Add("AttackClip", reader.GetOrdinal(Utility.Base64Encode("AttackClip")));
            columnNameToIndexDict.Add("AttackedClip", reader.GetOrdinal(Utility.Base64Encode("AttackedClip")));
            columnNameToIndexDict.Add("AttackEffect", reader.GetOrdinal(Utility.Base64Encode("AttackEffect")));
        }
    }
}

/*
 * Holds rows that carry a type, a child table ID and a running point count. The rows come either
 * from FxConfig text or, on a lookup miss, from the SQLite database. GetAllData numbers the rows
 * by counting type-1 entries in read order. The two GetNext methods walk the cached entries from a
 * given ID and count type-1 entries until the first entry of type 2 or type 3.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;
using Mono.Data.Sqlite;

public class BloodFightTemplate
{
    public uint id;
    public uint type;
    public uint childTableId;
    /// <summary>
    /// Number of type-1 rows read so far, this row included. Only GetAllData sets it, so rows
    /// loaded from text keep 0.
    /// </summary>
    public uint point;

}

public class BloodFightConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Shared by the text loader and GetAllData; the GetNext methods walk it in the dictionary's
    /// enumeration order.
    /// </summary>
    private Dictionary<uint, BloodFightTemplate> allitems = new Dictionary<uint, BloodFightTemplate>();
    public BloodFightConfig(string name): base(name)
    {
		tableIndex = "ID";
    }
    /// <summary>
    /// Clears the cache and keeps the first row for a repeated ID. The point field is not set on
    /// this path.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        QuadeNo.FxConfig config = new QuadeNo.FxConfig();
		if (!config.LoadConfigFromText(text))
		    return false;

		allitems.Clear();
        for (int i = 0; i < config.GetCount(); i++)
        {
            BloodFightTemplate item = new BloodFightTemplate();
            item.id = uint.Parse(config.GetString(i, "ID"));
            item.type = uint.Parse(config.GetString(i, "类型"));
            item.childTableId = uint.Parse(config.GetString(i, "子表ID"));
            if (!allitems.ContainsKey(item.id))
            {
                allitems.Add(item.id, item);
            }
        }
        return true;

    }
    /// <summary>
    /// ID 0 returns null. A miss triggers a full table read and one retry of the lookup; an ID that
    /// is still missing returns null.
    /// </summary>
    public BloodFightTemplate GetBlootFightBaseById(uint id)
    {
        if (id == 0)
            return null;
        if (!allitems.ContainsKey(id))
        {
            GetAllData();
        }
        if (!allitems.ContainsKey(id))
            return null;
        return allitems[id];
    }

    /// <summary>
    /// Example: rows read with types 1, 2, 1, 3 get point values 1, 1, 2, 2, because the counter
    /// runs across the whole read.
    /// </summary>
    private void GetAllData()
    {
        SqliteDataReader sqliteReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));

        if (sqliteReader == null)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }

        if (!sqliteReader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            uint point = 0;
            while (sqliteReader.Read())
            {
                InitColumnNameToIndexDict(sqliteReader);
                BloodFightTemplate item = new BloodFightTemplate();
                item.id = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["ID"]));
                item.type = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["类型"]));
                item.childTableId = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["子表ID"]));
                if (item.type == 1)
                {
                    point++;
                }
                item.point = point;
                allitems.Add(item.id, item);

            }
            sqliteReader.Close();
        }
        catch (System.Exception e)
        {

            UnityEngine.Debug.LogError(configName + ". Exception: " + e.ToString());
        }

    }
    /// <summary>
    /// Starts at the entry with the given ID, which is counted too, and counts type-1 entries until
    /// the first type-2 entry, then returns that count. Example: IDs 10, 11, 12 with types 1, 1, 2;
    /// asking for 10 counts 10 and 11 and returns 2 at 12. An unknown ID returns 0, and with no
    /// later type-2 entry the full count is returned.
    /// </summary>
    public uint GetNextBuffWithId(uint id)
    {
        if (allitems.Count <= 0)
            GetAllData();
        bool find = false;
        uint point = 0;
        foreach (BloodFightTemplate item in allitems.Values)
        {
            if (item.id == id)
                find = true;
            if (find)
            {
                if (item.type == 2)
                {
                    return point;
                }
                else if (item.type == 1)
                {
                    point++;
                }
            }
        }
        return point;
    }
    /// <summary>
    /// Same walk as GetNextBuffWithId, but it stops at the first type-3 entry.
    /// </summary>
    public uint GetNextBoxWithId(uint id)
    {
        if (allitems.Count <= 0)
            GetAllData();
        bool find = false;
        uint point = 0;
        foreach (BloodFightTemplate item in allitems.Values)
        {
            if (item.id == id)
                find = true;
            if (find)
            {
                if (item.type == 3)
                {
                    return point;
                }
                else if (item.type == 1)
                {
                    point++;
                }
            }
        }
        return point;
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            columnNameToIndexDict.Add("子表ID", reader.GetOrdinal(Utility.Base64Encode("子表ID")));
        }
    }
}

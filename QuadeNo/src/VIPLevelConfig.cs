using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

/// <summary>
/// VIP levels by the VIP exp each needs; the whole table is read once on first use.
/// </summary>
public class VIPLevelConfig : QuadeNo.QuadeNoConfigBase
{
    private SortedDictionary<uint, VIPLevelTemplate> allItems = new SortedDictionary<uint, VIPLevelTemplate>();

    public VIPLevelConfig(string name) : base(name)
    {
        tableIndex = "VIPLevel";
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
                VIPLevelTemplate item = new VIPLevelTemplate();
                item.m_VIPLevel = uint.Parse(reader.GetString(columnNameToIndexDict["VIPLevel"]));
                item.m_NeedMoney = uint.Parse(reader.GetString(columnNameToIndexDict["NeedMoney"]));
                allItems[item.m_VIPLevel] = item;
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// The highest level whose need the role's VIP exp meets; 0 when none.
    /// </summary>
    public uint GetMyVIPLV()
    {
        GetData();
        uint vipExp = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VipExp);
        uint level = 0;
        foreach (VIPLevelTemplate item in allItems.Values)
        {
            if (item.m_NeedMoney <= vipExp)
            {
                level = item.m_VIPLevel;
            }
        }
        return level;
    }

    /// <summary>
    /// The highest level in the table; 0 for an empty table.
    /// </summary>
    public uint GetMaxVIPLevel()
    {
        GetData();
        uint level = 0;
        foreach (uint key in allItems.Keys)
        {
            level = key;
        }
        return level;
    }

    /// <summary>
    /// Null when the table has no such level.
    /// </summary>
    public VIPLevelTemplate GetVIPLevelTemplateByLevel(uint level)
    {
        GetData();
        if (!allItems.ContainsKey(level))
        {
            return null;
        }
        return allItems[level];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("VIPLevel", reader.GetOrdinal(Utility.Base64Encode("VIPLevel")));
            columnNameToIndexDict.Add("NeedMoney", reader.GetOrdinal(Utility.Base64Encode("NeedMoney")));
        }
    }
}

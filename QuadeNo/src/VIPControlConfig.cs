using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

/// <summary>
/// VIP privileges: a row sets the value of one privilege from its VIP level on, until a row of a
/// higher level sets it again. The whole table is read once on first use.
/// </summary>
public class VIPControlConfig : QuadeNo.QuadeNoConfigBase
{
    private List<VIPControlNewFunction> allItems = new List<VIPControlNewFunction>();

    public VIPControlConfig(string name) : base(name)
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
                VIPControlNewFunction item = new VIPControlNewFunction();
                item.m_ControlType = (EVIPControlType)uint.Parse(reader.GetString(columnNameToIndexDict["controlType"]));
                item.m_VIPLevel = uint.Parse(reader.GetString(columnNameToIndexDict["vipLevel"]));
                item.m_VIPControlType = (EVIPControlVarType)uint.Parse(reader.GetString(columnNameToIndexDict["varType"]));
                item.m_VIPDescStringId = reader.GetString(columnNameToIndexDict["descId"]);
                item.m_VIPParam = uint.Parse(reader.GetString(columnNameToIndexDict["param"]));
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
    /// Writes into value the privilege's value at that VIP level; false, leaving value as it was,
    /// when no row of the privilege is at or below the level.
    /// </summary>
    public bool GetParamFuncParam(EVIPControlType type, uint vipLevel, ref uint value)
    {
        GetData();
        VIPControlNewFunction found = null;
        foreach (VIPControlNewFunction item in allItems)
        {
            if (item.m_ControlType == type && item.m_VIPLevel <= vipLevel && (found == null || item.m_VIPLevel > found.m_VIPLevel))
            {
                found = item;
            }
        }
        if (found == null)
        {
            return false;
        }
        value = found.m_VIPParam;
        return true;
    }

    /// <summary>
    /// Writes into vipLevel the lowest VIP level at which the privilege's value is not 0; false
    /// when it is 0 at every level.
    /// </summary>
    public bool GetOpenFuncVIPLevel(EVIPControlType type, ref uint vipLevel)
    {
        GetData();
        bool found = false;
        foreach (VIPControlNewFunction item in allItems)
        {
            if (item.m_ControlType == type && item.m_VIPParam != 0 && (!found || item.m_VIPLevel < vipLevel))
            {
                vipLevel = item.m_VIPLevel;
                found = true;
            }
        }
        return found;
    }

    /// <summary>
    /// The privileges that a VIP level brings or raises, in table order; empty when none.
    /// </summary>
    public List<VIPControlNewFunction> GetVIPNewFunctionByLevel(uint vipLevel)
    {
        GetData();
        return allItems.FindAll(item => item.m_VIPLevel == vipLevel);
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("controlType", reader.GetOrdinal(Utility.Base64Encode("controlType")));
            columnNameToIndexDict.Add("vipLevel", reader.GetOrdinal(Utility.Base64Encode("vipLevel")));
            columnNameToIndexDict.Add("varType", reader.GetOrdinal(Utility.Base64Encode("varType")));
            columnNameToIndexDict.Add("descId", reader.GetOrdinal(Utility.Base64Encode("descId")));
            columnNameToIndexDict.Add("param", reader.GetOrdinal(Utility.Base64Encode("param")));
        }
    }
}

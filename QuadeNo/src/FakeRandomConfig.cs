using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Credit that each summon of a kind adds towards a guaranteed card; the whole table is read once
/// on first use.
/// </summary>
public class FakeRandomConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Kind id to the credit one summon adds.
    /// </summary>
    private Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();

    public FakeRandomConfig(string name) : base(name)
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
                uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                allItems[id] = uint.Parse(reader.GetString(columnNameToIndexDict["creditPerTime"]));
            }
            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Summons still needed until the credit gathered so far reaches fullCredit, rounded up; 0 when
    /// it is reached or the kind has no row.
    /// </summary>
    public uint GetPurpleCardNeedTimes(uint id, uint credit, uint fullCredit)
    {
        GetData();
        if (!allItems.ContainsKey(id) || allItems[id] == 0 || credit >= fullCredit)
        {
            return 0;
        }
        uint creditPerTime = allItems[id];
        return (fullCredit - credit + creditPerTime - 1) / creditPerTime;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("creditPerTime", reader.GetOrdinal(Utility.Base64Encode("creditPerTime")));
        }
    }
}

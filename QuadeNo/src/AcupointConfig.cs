/*
 * Loads every row of the acupoint table from the shared SQLite database into a dictionary keyed by
 * ID on the first lookup, then answers later lookups from that dictionary. Column positions are
 * resolved once from Base64-encoded column names and kept in the base class's
 * columnNameToIndexDict. The row loop reads that map by the plain column keys. Text fields go
 * through LanguageManager, and numeric fields are stored as text and parsed with uint.Parse.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

public class AcupointTemplate
{
    /// <summary>
    /// ID
    /// </summary>
    public uint ID;

    /// <summary>
    /// 名称
    /// </summary>
    public string name;

    /// <summary>
    /// 描述
    /// </summary>
    public string desc;

    /// <summary>
    /// 升级经验
    /// </summary>
    public uint upgradeExp;

    /// <summary>
    /// 升级经验成长率
    /// </summary>
    public uint expGrowth;

    /// <summary>
    /// 属性类型
    /// </summary>
    public uint effectType;

    /// <summary>
    /// 初始效果
    /// </summary>
    public uint initialEffect;

    /// <summary>
    /// 效果成长率
    /// </summary>
    public uint effectGrowth;

    /// <summary>
    /// 品质
    /// </summary>
    public uint quality;
}

public class AcupointConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Filled only by GetData, so it stays empty until the first GetAcupointByID call.
    /// </summary>
    private Dictionary<uint, AcupointTemplate> allItems = new Dictionary<uint, AcupointTemplate>();
    public AcupointConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    /// <summary>
    /// Ignores the text and reports success, so in this class the table is filled only from the
    /// database.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Runs the load only while the cache is empty, so an empty or missing table is queried again
    /// on every lookup. A parse failure logs and ends the loop, and the rows already added stay
    /// cached.
    /// </summary>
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

        if (!reader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (reader.Read())
            {
                // Called for each row, but the ordinal map is built only the first time, while
                // columnNameToIndexDict is still null.
                InitColumnNameToIndexDict(reader);
                AcupointTemplate item = new AcupointTemplate();
                item.ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                item.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["名称"]));
                item.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["描述"]));
                item.upgradeExp = uint.Parse(reader.GetString(columnNameToIndexDict["升级经验"]));
                item.expGrowth = uint.Parse(reader.GetString(columnNameToIndexDict["升级经验成长率"]));
                item.effectType = uint.Parse(reader.GetString(columnNameToIndexDict["属性类型"]));
                item.initialEffect = uint.Parse(reader.GetString(columnNameToIndexDict["初始效果"]));
                item.effectGrowth = uint.Parse(reader.GetString(columnNameToIndexDict["效果成长率"]));
                item.quality = uint.Parse(reader.GetString(columnNameToIndexDict["品质"]));
                // Indexer assignment, so a repeated ID overwrites the earlier row instead of
                // throwing.
                allItems[item.ID] = item;
            }

            reader.Close();
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(configName + " not found!. Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Returns null for an unknown ID, and also for every ID when the load found nothing.
    /// </summary>
    public AcupointTemplate GetAcupointByID(uint id)
    {
        GetData();
        if (!allItems.ContainsKey(id))
        {
            return null;
        }

        return allItems[id];
    }

    /// <summary>
    /// Each plain key is Base64-encoded before GetOrdinal because the table's column names are
    /// stored encoded. The map keeps the plain key so that row readers can use readable names.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("名称", reader.GetOrdinal(Utility.Base64Encode("名称")));
            columnNameToIndexDict.Add("描述", reader.GetOrdinal(Utility.Base64Encode("描述")));
            columnNameToIndexDict.Add("升级经验", reader.GetOrdinal(Utility.Base64Encode("升级经验")));
            columnNameToIndexDict.Add("升级经验成长率", reader.GetOrdinal(Utility.Base64Encode("升级经验成长率")));
            columnNameToIndexDict.Add("属性类型", reader.GetOrdinal(Utility.Base64Encode("属性类型")));
            columnNameToIndexDict.Add("初始效果", reader.GetOrdinal(Utility.Base64Encode("初始效果")));
            columnNameToIndexDict.Add("效果成长率", reader.GetOrdinal(Utility.Base64Encode("效果成长率")));
            columnNameToIndexDict.Add("品质", reader.GetOrdinal(Utility.Base64Encode("品质")));
        }
    }
}

/*
 * Holds per-warrior base stat values and growth coefficients read from a database table, and
 * returns them by stat type. WarriorPropsConfig.GetWarriorPropsById queries one row on a cache
 * miss, maps its cells to column ordinals through InitColumnNameToIndexDict, parses them into a
 * WarriorPropsBase and caches it by ID. The two getters on WarriorPropsBase then read the stored
 * dictionaries and fall back to 0.
 */
using System.Collections.Generic;

using QuadeNo;

public class WarriorPropsBase
{
    public uint Id;

    /// <summary>
    /// Filled with eight stats, Blood to Shove plus Aptitudes, from the row's integer cells.
    /// </summary>
    public Dictionary<data.EWarriorIntProps, uint> allProps = new Dictionary<data.EWarriorIntProps, uint>();

    /// <summary>
    /// Filled with only five stats, Blood through StaminaPower, so Crit, Shove and Aptitudes have
    /// no entry.
    /// </summary>
    public Dictionary<data.EWarriorIntProps, uint> growthRate = new Dictionary<data.EWarriorIntProps, uint>();

    /// <summary>
    /// Returns 0 for a stat with no entry, so an absent stat and a stored 0 look the same to the
    /// caller.
    /// </summary>
    public uint GetBaseValueByPropType(data.EWarriorIntProps propType) 
    {
        if (!this.allProps.ContainsKey(propType)) 
        {
            return 0;
        }
        return this.allProps[propType];
    }

    /// <summary>
    /// Returns 0 for stats that were never filled; WarriorIntProps_Crit, for example, gives 0 for
    /// every row loaded by WarriorPropsConfig.
    /// </summary>
    public uint GetGrowthRateByPropType(data.EWarriorIntProps propType)
    {
        if (!this.growthRate.ContainsKey(propType))
        {
            return 0;
        }
        return this.growthRate[propType];
    }

}

public class WarriorPropsConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Cache keyed by parsed ID; entries are only added, never removed.
    /// </summary>
    private Dictionary<uint, WarriorPropsBase> allItems = new Dictionary<uint, WarriorPropsBase>();

    public WarriorPropsConfig(string name)
        : base(name)
    {
        this.tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns the cached row and queries the table for that id on a miss. Id 0 returns null
    /// without a query. A missing table, no matching row or a parse failure logs and returns null
    /// without caching, so the next call queries again.
    /// </summary>
    public WarriorPropsBase GetWarriorPropsById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (null == reader)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            //如果能读到
            if (!reader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                reader.Close();
                return null;
            }
            try
            {
                // Only the first matching row is read, and it must supply every column mapped
                // below; any cell that is empty or not an unsigned integer throws and drops the
                // row.
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    WarriorPropsBase item = new WarriorPropsBase();
                    item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"])); //id
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_Blood] = uint.Parse(reader.GetString(columnNameToIndexDict["气血"])); //气血
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_InnerPower] = uint.Parse(reader.GetString(columnNameToIndexDict["内功"])); //内功
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_OutterPower] = uint.Parse(reader.GetString(columnNameToIndexDict["外功"])); //外功
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_AgilityPower] = uint.Parse(reader.GetString(columnNameToIndexDict["轻功"])); //轻功
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_StaminaPower] = uint.Parse(reader.GetString(columnNameToIndexDict["耐力"])); //耐力
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_Crit] = uint.Parse(reader.GetString(columnNameToIndexDict["暴击"])); //暴击
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_Shove] = uint.Parse(reader.GetString(columnNameToIndexDict["格挡"])); //格挡
                    item.allProps[data.EWarriorIntProps.WarriorIntProps_Aptitudes] = uint.Parse(reader.GetString(columnNameToIndexDict["成长资质"])); //成长资质

                    item.growthRate[data.EWarriorIntProps.WarriorIntProps_Blood] = uint.Parse(reader.GetString(columnNameToIndexDict["气血系数"])); //气血系数
                    item.growthRate[data.EWarriorIntProps.WarriorIntProps_InnerPower] = uint.Parse(reader.GetString(columnNameToIndexDict["内功系数"])); //内功系数
                    item.growthRate[data.EWarriorIntProps.WarriorIntProps_OutterPower] = uint.Parse(reader.GetString(columnNameToIndexDict["外功系数"])); //外功系数
                    item.growthRate[data.EWarriorIntProps.WarriorIntProps_AgilityPower] = uint.Parse(reader.GetString(columnNameToIndexDict["轻功系数"])); //轻功系数
                    item.growthRate[data.EWarriorIntProps.WarriorIntProps_StaminaPower] = uint.Parse(reader.GetString(columnNameToIndexDict["耐力系数"])); //耐力系数
                    // The row is stored under its parsed ID while the return below looks up the
                    // requested id, so the two must match or the indexer throws
                    // KeyNotFoundException.
                    allItems[item.Id] = item;
                }
                reader.Close();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        return this.allItems[id];
    }

    /// <summary>
    /// Fourteen keys, looked up by their Utility.Base64Encode names and built once from the first
    /// row read.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("气血", reader.GetOrdinal(Utility.Base64Encode("气血")));
            columnNameToIndexDict.Add("内功", reader.GetOrdinal(Utility.Base64Encode("内功")));
            columnNameToIndexDict.Add("外功", reader.GetOrdinal(Utility.Base64Encode("外功")));
            columnNameToIndexDict.Add("轻功", reader.GetOrdinal(Utility.Base64Encode("轻功")));
            columnNameToIndexDict.Add("耐力", reader.GetOrdinal(Utility.Base64Encode("耐力")));
            columnNameToIndexDict.Add("暴击", reader.GetOrdinal(Utility.Base64Encode("暴击")));
            columnNameToIndexDict.Add("格挡", reader.GetOrdinal(Utility.Base64Encode("格挡")));
            columnNameToIndexDict.Add("成长资质", reader.GetOrdinal(Utility.Base64Encode("成长资质")));

            columnNameToIndexDict.Add("气血系数", reader.GetOrdinal(Utility.Base64Encode("气血系数")));
            columnNameToIndexDict.Add("内功系数", reader.GetOrdinal(Utility.Base64Encode("内功系数")));
            columnNameToIndexDict.Add("外功系数", reader.GetOrdinal(Utility.Base64Encode("外功系数")));
            columnNameToIndexDict.Add("轻功系数", reader.GetOrdinal(Utility.Base64Encode("轻功系数")));
            columnNameToIndexDict.Add("耐力系数", reader.GetOrdinal(Utility.Base64Encode("耐力系数")));
        }
    }
}

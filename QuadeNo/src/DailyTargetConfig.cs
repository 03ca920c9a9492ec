/*
 * Provides daily-target rows keyed by their 枚举 value, loading the whole SQLite table on first use
 * into a lookup dictionary plus a list of types in read order. Each public accessor calls
 * GetAllData first, so the load is lazy and is skipped once the cache holds anything. Text loading
 * is not supported. Text columns are resolved through LanguageManager while loading, so templates
 * hold display strings rather than text IDs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

public class DailyTargetTemplate
{
    /// <summary>
    /// Key of the template, read from the 枚举 column.
    /// </summary>
    public uint type;
    public uint times;
    public string title;
    public string desc;
    /// <summary>
    /// Parsed as a number from the 按钮路径 column.
    /// </summary>
    public uint openPanelId;
    public string btnName;
    public string atlasPath;
    public string spriteName;

    public uint openLevel;
    public uint lootID;

    public uint level;
    public uint dungeonId;
}

public class DailyTargetConfig : QuadeNoConfigBase
{
    private Dictionary<uint, DailyTargetTemplate> allItems = new Dictionary<uint, DailyTargetTemplate>();
    /// <summary>
    /// Types in table read order, which GetAllDailyTargetTypes keeps when filtering.
    /// </summary>
    private List<uint> allTypes = new List<uint>();

    public DailyTargetConfig(string name) : base(name)
    {
        tableIndex = "枚举";
    }

    public override bool LoadConfigFromText(string text)
    {
        // Always fails; this table is read only from the database.
        return false;
    }
    #region 基本数据获取接口
    /// <summary>
    /// Keeps only types whose openLevel is at or below the hero's level, in read order; e.g. at
    /// level 10 a target with openLevel 12 is left out and one with openLevel 10 is kept.
    /// </summary>
    public List<uint> GetAllDailyTargetTypes()
    {
        GetAllData();
        uint level = HeroData.Instance.HeroLevel;
        List<uint> has = new List<uint>();
        for (int i = 0; i < allTypes.Count; i++)
        {
            DailyTargetTemplate template = GetDailyTargetTemplate(allTypes[i]);
            if(template.openLevel <= level)
            {
                has.Add(allTypes[i]);
            }
        }

        return has;
    }

    public DailyTargetTemplate GetDailyTargetTemplate(uint type)
    {
        GetAllData();
        if (!allItems.ContainsKey(type))
        {
            Debug.LogError("Daily target type not found: " + type);
            return null;
        }
        return allItems[type];
    }
    #endregion

    /// <summary>
    /// Runs the full query only while allItems is empty; once any row has been stored, later calls
    /// return at once.
    /// </summary>
    private void GetAllData()
    {
        if(allItems.Count > 0)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        if (reader.HasRows == false)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while(reader.Read())
            {
                // Ordinals are fixed from the first row, because InitColumnNameToIndexDict does
                // nothing once the dictionary exists.
                InitColumnNameToIndexDict(reader);
                

                DailyTargetTemplate item = new DailyTargetTemplate();
                item.type = uint.Parse(reader.GetString(columnNameToIndexDict["枚举"]));
                item.times = uint.Parse(reader.GetString(columnNameToIndexDict["次数"]));
                // Title, description and button name are stored as localized text, looked up by
                // the ID held in each cell.
                item.title = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["目标名称"]));
                item.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["描述"]));

                item.openPanelId = uint.Parse(reader.GetString(columnNameToIndexDict["按钮路径"]));
                item.btnName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["按钮名字"]));
                item.atlasPath = reader.GetString(columnNameToIndexDict["图标Atlas"]);
                item.spriteName = reader.GetString(columnNameToIndexDict["图标SpriteName"]);
                item.openLevel = uint.Parse(reader.GetString(columnNameToIndexDict["开放等级"]));
                item.lootID = uint.Parse(reader.GetString(columnNameToIndexDict["奖励LootID"]));
                item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                item.dungeonId = uint.Parse(reader.GetString(columnNameToIndexDict["副本控制"]));
                // A repeated type overwrites the dictionary entry but is appended to allTypes
                // again.
                allItems[item.type] = item;
                allTypes.Add(item.type);
            }
            reader.Close();
        }
        catch (Exception e)
        {
            // A parse failure stops the load; rows stored before it stay cached, so the table is
            // not read again.
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("次数", reader.GetOrdinal(Utility.Base64Encode("次数")));
            columnNameToIndexDict.Add("目标名称", reader.GetOrdinal(Utility.Base64Encode("目标名称")));
            columnNameToIndexDict.Add("描述", reader.GetOrdinal(Utility.Base64Encode("描述")));
            columnNameToIndexDict.Add("按钮路径", reader.GetOrdinal(Utility.Base64Encode("按钮路径")));
            columnNameToIndexDict.Add("按钮名字", reader.GetOrdinal(Utility.Base64Encode("按钮名字")));
            columnNameToIndexDict.Add("图标Atlas", reader.GetOrdinal(Utility.Base64Encode("图标Atlas")));
            columnNameToIndexDict.Add("图标SpriteName", reader.GetOrdinal(Utility.Base64Encode("图标SpriteName")));
            columnNameToIndexDict.Add("开放等级", reader.GetOrdinal(Utility.Base64Encode("开放等级")));
            columnNameToIndexDict.Add("奖励LootID", reader.GetOrdinal(Utility.Base64Encode("奖励LootID")));
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("副本控制", reader.GetOrdinal(Utility.Base64Encode("副本控制")));
        }
    }
}

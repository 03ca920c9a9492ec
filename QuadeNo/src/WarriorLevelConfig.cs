/*
 * Reads warrior level rows from the database table named by configName and answers experience and
 * level-cap questions from them. GetWarriorLevelTemplateByLevel fetches one row on a cache miss.
 * GetMaxLevel reads every row, fills the same cache and records the largest level.
 * GetLevelUpExpByLevel picks one experience column of a row by item quality. All readers share the
 * column-ordinal map that InitColumnNameToIndexDict builds from the first row read.
 */
using System.Collections.Generic;

using QuadeNo;

public class WarriorLevelTemplate
{
    public uint level;
    /// <summary>
    /// Four experience columns; GetLevelUpExpByLevel returns jiaNeedExp for purple, yiNeedExp for
    /// blue, bingNeedExp for green and dingNeedExp for white quality.
    /// </summary>
    public uint jiaNeedExp;
    public uint yiNeedExp;
    public uint bingNeedExp;
    public uint dingNeedExp;
    public uint monsterPropFactor;
}

public class WarriorLevelConfig : QuadeNoConfigBase
{
    /// <summary>
    /// A value of 0 means not yet computed; once it is nonzero, GetMaxLevel returns it without
    /// recomputing.
    /// </summary>
    private uint maxLevel = 0;//最大等级

    private Dictionary<uint, WarriorLevelTemplate> allItems = new Dictionary<uint, WarriorLevelTemplate>();

    public WarriorLevelConfig(string name)
        : base(name)
    {
        // Key column for the single-row query, passed through Utility.Base64Encode before it is
        // used in the WHERE clause.
        this.tableIndex = "等级";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns the cached row for level and queries for just that level on a miss. Level 0 returns
    /// null without a query. A missing table, missing row or parse failure logs and returns null
    /// without caching anything. Unlike GetMaxLevel, this stores the row under the requested level
    /// rather than the parsed one.
    /// </summary>
    public WarriorLevelTemplate GetWarriorLevelTemplateByLevel(uint level)
    {
        if (level == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(level))
        {
            Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), level));
            if (null == reader)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + level);
                return null;
            }
            //如果能读到
            if (!reader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + level);
                reader.Close();
                return null;
            }
            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    WarriorLevelTemplate item = new WarriorLevelTemplate();
                    item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"])); //等级
                    item.jiaNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["甲级弟子升级所需经验"])); //甲级弟子升级所需经验
                    item.yiNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["乙级弟子升级所需经验"])); //乙级弟子升级所需经验
                    item.bingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丙级弟子升级所需经验"])); //丙级弟子升级所需经验
                    item.dingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丁级弟子升级所需经验"])); //丁级弟子升级所需经验
                    item.monsterPropFactor = uint.Parse(reader.GetString(columnNameToIndexDict["怪物能力修正"])); //怪物能力修正
                    allItems[level] = item;
                }
                reader.Close();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + level + ". Exception: " + e.ToString());
                return null;
            }
        }
        return this.allItems[level];
    }

    /// <summary>
    /// 取得当前弟子的最大等级
    /// </summary>
    /// <returns></returns>
    public uint GetMaxLevel() 
    {
        if (maxLevel != 0)
        {
            return maxLevel;
        }
        // Reads every row and stores each under its parsed level, so this also fills the cache
        // used by GetWarriorLevelTemplateByLevel. A throw on a row logs and returns 0 with the
        // earlier rows kept, and a later call tries again.
        Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            UnityEngine.Debug.LogError(configName + " not found!" );
            return maxLevel;
        }
        //如果能读到
        if (!reader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return maxLevel;
        }
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);

                WarriorLevelTemplate item = new WarriorLevelTemplate();
                item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"])); //等级
                item.jiaNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["甲级弟子升级所需经验"])); //甲级弟子升级所需经验
                item.yiNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["乙级弟子升级所需经验"])); //乙级弟子升级所需经验
                item.bingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丙级弟子升级所需经验"])); //丙级弟子升级所需经验
                item.dingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丁级弟子升级所需经验"])); //丁级弟子升级所需经验
                item.monsterPropFactor = uint.Parse(reader.GetString(columnNameToIndexDict["怪物能力修正"])); //怪物能力修正
                allItems[item.level] = item;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return maxLevel;
        }

        // The maximum covers every cached key, including keys added by earlier single-level
        // lookups; for cached levels 1 to 60 it returns 60.
        foreach (var item in allItems.Keys) 
        {
            if (this.maxLevel< item) 
            {
                this.maxLevel = item;
            }
        }
        
        return this.maxLevel;
    }

    /// <summary>
    /// Returns 0 when the level has no row, including level 0, and for any quality other than the
    /// four listed. For example, level 5 with IQ_BLUE returns that row's yiNeedExp.
    /// </summary>
    public uint GetLevelUpExpByLevel(uint level, data.EItemQuality quality)
    {
        var levelTemplate = GetWarriorLevelTemplateByLevel(level);
        if (levelTemplate == null)
        {
            return 0;
        }
        switch (quality)
        {
            case data.EItemQuality.IQ_WHITE:
                return levelTemplate.dingNeedExp;
            case data.EItemQuality.IQ_GREEN:
                return levelTemplate.bingNeedExp;
            case data.EItemQuality.IQ_BLUE:
                return levelTemplate.yiNeedExp;
            case data.EItemQuality.IQ_PURPLE:
                return levelTemplate.jiaNeedExp;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Six keys, looked up by their Utility.Base64Encode names and built only from the first row
    /// read.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("甲级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("甲级弟子升级所需经验")));
            columnNameToIndexDict.Add("乙级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("乙级弟子升级所需经验")));
            columnNameToIndexDict.Add("丙级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("丙级弟子升级所需经验")));
            columnNameToIndexDict.Add("丁级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("丁级弟子升级所需经验")));
            columnNameToIndexDict.Add("怪物能力修正", reader.GetOrdinal(Utility.Base64Encode("怪物能力修正")));
        }
    }
}

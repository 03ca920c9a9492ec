/*
 * Loads warrior definitions and warrior develop entries from database tables through
 * ServerData.Instance.DB, parsing each row's text cells into objects cached in per-config
 * dictionaries. WarriorConfig reads one row on a cache miss in GetWarriorById, or every row in
 * LoadAllWarrior, and each row goes through InitColumnNameToIndexDict and then InsertData, which
 * stores it by ID. WarriorDevelopConfig reads its whole table the first time a getter finds its
 * dictionary empty. Each config builds its column-ordinal map from the first row it reads and
 * reuses it for later queries, and LoadConfigFromText loads nothing.
 */
using System.Collections.Generic;

using QuadeNo;

public class WarriorConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Cache of parsed warriors keyed by the ID parsed from each row; GetWarriorById and
    /// LoadAllWarrior fill it, and LoadAllWarrior empties it first.
    /// </summary>
    private Dictionary<uint, WarriorBase> allItems = new Dictionary<uint, WarriorBase>();

    public WarriorConfig(string name)
        : base(name)
    {
        // Readable name of the key column; GetWarriorById passes it through Utility.Base64Encode
        // to name the column in its WHERE clause, so the table's columns must carry that encoded
        // form.
        this.tableIndex = "ID";
    }

    /// <summary>
    /// Reports success without reading the text; warriors enter the cache only through the database
    /// queries below.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns the cached warrior and queries the table for just that row on a miss. Id 0 returns
    /// null without a query. A missing table, no matching row or a parse failure logs an error and
    /// returns null, and nothing is cached for that id, so the next call queries again.
    /// </summary>
    public WarriorBase GetWarriorById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            // For id 12 the command is SELECT * FROM <configName> WHERE `<encoded ID>` = "12",
            // which compares the key column with the id as quoted text.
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
                // Only the first matching row is read; any other rows with the same key are
                // ignored.
                if (reader.Read())
                {
                    // Must run before InsertData, which indexes cells through the map it builds.
                    // The map is built only once, so later queries reuse the ordinals taken from
                    // the first row ever read.
                    InitColumnNameToIndexDict(reader);

                    InsertData(reader);
                }
                reader.Close();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        // The lookup uses the requested id while InsertData stored the row under its parsed ID, so
        // the two must be equal, as "12" parsing to 12 is; otherwise the indexer throws
        // KeyNotFoundException to the caller.
        return this.allItems[id];
    }

    /// <summary>
    /// Every cell is read as text and parsed. uint.Parse rejects empty, negative or out-of-range
    /// text, and float.Parse uses the invariant culture's decimal separator. Any throw drops the
    /// whole row.
    /// </summary>
    private void InsertData(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        WarriorBase item = new WarriorBase();
        item.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"])); //id
        item.job = uint.Parse(reader.GetString(columnNameToIndexDict["职业"])); //职业			
        item.gender = uint.Parse(reader.GetString(columnNameToIndexDict["性别"])); //性别			
        item.growthTrait = uint.Parse(reader.GetString(columnNameToIndexDict["成长特质"])); //成长特质			
        item.warrorPropsId = uint.Parse(reader.GetString(columnNameToIndexDict["数值表ID"])); //数值表ID			

        // The seven growth cells are the only float columns in the row, and each fills one stat
        // key of item.growthProps, from Blood to Shove.
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_Blood] = float.Parse(reader.GetString(columnNameToIndexDict["气血成长"]), System.Globalization.CultureInfo.InvariantCulture); //气血成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_InnerPower] = float.Parse(reader.GetString(columnNameToIndexDict["内功成长"]), System.Globalization.CultureInfo.InvariantCulture); //内功成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_OutterPower] = float.Parse(reader.GetString(columnNameToIndexDict["外功成长"]), System.Globalization.CultureInfo.InvariantCulture); //外功成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_AgilityPower] = float.Parse(reader.GetString(columnNameToIndexDict["轻功成长"]), System.Globalization.CultureInfo.InvariantCulture); //轻功成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_StaminaPower] = float.Parse(reader.GetString(columnNameToIndexDict["耐力成长"]), System.Globalization.CultureInfo.InvariantCulture); //耐力成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_Crit] = float.Parse(reader.GetString(columnNameToIndexDict["暴击成长"]), System.Globalization.CultureInfo.InvariantCulture); //暴击成长			
        item.growthProps[data.EWarriorIntProps.WarriorIntProps_Shove] = float.Parse(reader.GetString(columnNameToIndexDict["格挡成长"]), System.Globalization.CultureInfo.InvariantCulture); //格挡成长			

        item.primiSkillId = uint.Parse(reader.GetString(columnNameToIndexDict["天赋技能ID"])); //天赋技能ID			
        item.primiSkillLevel = uint.Parse(reader.GetString(columnNameToIndexDict["天赋技能等级"])); //天赋技能等级			
        item.skillCount = uint.Parse(reader.GetString(columnNameToIndexDict["技能装备槽数量"])); //技能装备槽数量			

        // Three numbered slots, with columns suffixed 1 to 3, for both liked and disliked targets;
        // i runs 1, 2, 3 to match the keys made in InitColumnNameToIndexDict.
        for (int i = 1; i < 4; i++)
        {
            uint loveType = uint.Parse(reader.GetString(columnNameToIndexDict["喜欢对象" + i])); //喜欢对象#			
            uint loveValue = uint.Parse(reader.GetString(columnNameToIndexDict["喜欢心数" + i])); //喜欢心数#
            // A target of 0 marks an empty slot, and its heart count is not stored. Both cells are
            // still parsed, so an empty or non-numeric count still fails the row.
            if (loveType != 0)
            {
                // A duplicate target is only logged, and the assignment below still runs, so the
                // later slot's count wins: if slots 1 and 3 both name 7, the slot-3 value is kept.
                if (item.lovePhysicList.ContainsKey(loveType))
                {
                    UnityEngine.Debug.LogError("The same love warrior id:" + loveType + ",warrior id: " + item.Id + "love index: " + i);
                }
                item.lovePhysicList[loveType] = loveValue;
            }

            uint hateType = uint.Parse(reader.GetString(columnNameToIndexDict["讨厌对象" + i])); //讨厌对象#
            uint hateValue = uint.Parse(reader.GetString(columnNameToIndexDict["讨厌心数" + i])); //讨厌心数#		
            if (hateType != 0)
            {
                // Same duplicate rule as for liked targets: the repeat is logged, then overwritten
                // by the later slot.
                if (item.hatePhysicList.ContainsKey(hateType))
                {
                    UnityEngine.Debug.LogError("The same hate warrior id:" + hateType + ",warrior id: " + item.Id + "hate index: " + i);
                }
                item.hatePhysicList[hateType] = hateValue;
            }
        }

        // Six karma columns, suffixed 1 to 6. Only nonzero ids are added, in column order, so
        // cells 5,0,9,0,0,0 add 5 and then 9.
        for (int i = 1; i < 7; i++)
        {
            uint karmaId = uint.Parse(reader.GetString(columnNameToIndexDict["缘分" + i])); //缘分#			

            if (0 == karmaId)
            {
                continue;
            }

            item.karmaIdList.Add(karmaId);
        }

        item.eliteId = uint.Parse(reader.GetString(columnNameToIndexDict["精华ID"])); //精华ID			
        item.eliteNum = uint.Parse(reader.GetString(columnNameToIndexDict["精华数量"])); //精华数量			
        item.fightAnimId = uint.Parse(reader.GetString(columnNameToIndexDict["战斗形象ID"])); //战斗形象ID		
        item.stratagySkillId = uint.Parse(reader.GetString(columnNameToIndexDict["策略技"])); //策略技		
        item.priceBase = uint.Parse(reader.GetString(columnNameToIndexDict["身价基础值"])); //身价基础值		
        item.priceGrowth = uint.Parse(reader.GetString(columnNameToIndexDict["身价成长值"])); //身价成长值

        // The row is stored only after every cell has parsed, keyed by its parsed ID; an existing
        // entry with that ID is replaced.
        allItems[item.Id] = item;
    }

    /// <summary>
    /// Empties the cache, then parses every row of the table into it. On a missing or empty table
    /// the cache stays empty. A throw on any row logs, ends the load and keeps the rows parsed
    /// before it, and the rest are skipped.
    /// </summary>
    public void LoadAllWarrior()
    {
        allItems.Clear();
        Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }
        //如果能读到
        if (!reader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            while (reader.Read())
            {
                // Builds the ordinal map only on the first pass; later iterations and later calls
                // return at once.
                InitColumnNameToIndexDict(reader);

                InsertData(reader);
            }
            reader.Close();
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError(configName + " not found!" );
            return;
        }
    }

    /// <summary>
    /// Maps each readable header to its column ordinal by looking the column up under its
    /// Utility.Base64Encode form, 39 entries in all. The map is assigned before it is filled, so a
    /// throw partway leaves it partial and the null check keeps it that way; InsertData then throws
    /// KeyNotFoundException for the missing keys.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("职业", reader.GetOrdinal(Utility.Base64Encode("职业")));
            columnNameToIndexDict.Add("性别", reader.GetOrdinal(Utility.Base64Encode("性别")));
            columnNameToIndexDict.Add("成长特质", reader.GetOrdinal(Utility.Base64Encode("成长特质")));
            columnNameToIndexDict.Add("数值表ID", reader.GetOrdinal(Utility.Base64Encode("数值表ID")));

            columnNameToIndexDict.Add("气血成长", reader.GetOrdinal(Utility.Base64Encode("气血成长")));
            columnNameToIndexDict.Add("内功成长", reader.GetOrdinal(Utility.Base64Encode("内功成长")));
            columnNameToIndexDict.Add("外功成长", reader.GetOrdinal(Utility.Base64Encode("外功成长")));
            columnNameToIndexDict.Add("轻功成长", reader.GetOrdinal(Utility.Base64Encode("轻功成长")));
            columnNameToIndexDict.Add("耐力成长", reader.GetOrdinal(Utility.Base64Encode("耐力成长")));
            columnNameToIndexDict.Add("暴击成长", reader.GetOrdinal(Utility.Base64Encode("暴击成长")));
            columnNameToIndexDict.Add("格挡成长", reader.GetOrdinal(Utility.Base64Encode("格挡成长")));

            columnNameToIndexDict.Add("天赋技能ID", reader.GetOrdinal(Utility.Base64Encode("天赋技能ID")));
            columnNameToIndexDict.Add("天赋技能等级", reader.GetOrdinal(Utility.Base64Encode("天赋技能等级")));
            columnNameToIndexDict.Add("技能装备槽数量", reader.GetOrdinal(Utility.Base64Encode("技能装备槽数量")));

            // Adds four keys for each of slots 1 to 3, twelve in all, matching the loop in
            // InsertData.
            for (int i = 1; i < 4; i++)
            {
                columnNameToIndexDict.Add("喜欢对象" + i, reader.GetOrdinal(Utility.Base64Encode("喜欢对象" + i)));
                columnNameToIndexDict.Add("喜欢心数" + i, reader.GetOrdinal(Utility.Base64Encode("喜欢心数" + i)));
                columnNameToIndexDict.Add("讨厌对象" + i, reader.GetOrdinal(Utility.Base64Encode("讨厌对象" + i)));
                columnNameToIndexDict.Add("讨厌心数" + i, reader.GetOrdinal(Utility.Base64Encode("讨厌心数" + i)));
            }

            // Six karma keys, suffixed 1 to 6, matching the karma loop in InsertData.
            for (int i = 1; i < 7; i++)
            {
                columnNameToIndexDict.Add("缘分" + i, reader.GetOrdinal(Utility.Base64Encode("缘分" + i)));
            }

            columnNameToIndexDict.Add("精华ID", reader.GetOrdinal(Utility.Base64Encode("精华ID")));
            columnNameToIndexDict.Add("精华数量", reader.GetOrdinal(Utility.Base64Encode("精华数量")));
            columnNameToIndexDict.Add("战斗形象ID", reader.GetOrdinal(Utility.Base64Encode("战斗形象ID")));
            columnNameToIndexDict.Add("策略技", reader.GetOrdinal(Utility.Base64Encode("策略技")));
            columnNameToIndexDict.Add("身价基础值", reader.GetOrdinal(Utility.Base64Encode("身价基础值")));
            columnNameToIndexDict.Add("身价成长值", reader.GetOrdinal(Utility.Base64Encode("身价成长值")));
        }
    }
}

/// <summary>
/// Parsed row of the develop table: its ID and the value of its 消耗表ID column.
/// </summary>
public class WarriorDevelopTemplate
{
    public uint id;
    public uint consumeId;
}

public class WarriorDevelopConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by parsed ID, so a repeated ID keeps the last row read.
    /// </summary>
    Dictionary<uint, WarriorDevelopTemplate> allItems = new Dictionary<uint, WarriorDevelopTemplate>();

    /// <summary>
    /// IDs in row order. Unlike allItems it keeps repeats, so an ID that occurs twice in the table
    /// appears twice here.
    /// </summary>
    List<uint> allIds = new List<uint>();

    public WarriorDevelopConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Loads the whole table on first use, detected by an empty dictionary, so an empty or
    /// unreadable table is queried again on every call. An id absent from the table makes the
    /// indexer throw KeyNotFoundException instead of returning null.
    /// </summary>
    public WarriorDevelopTemplate GetWarriorDevelopTemplateByID(uint id)
    {
        if(allItems.Count == 0)
        {
            GetAllData();
        }
        return allItems[id];
    }

    public List<uint> GetAllDevelopIds() 
    {
        if (allItems.Count == 0)
        {
            GetAllData();
        }
        // Returns the cached list itself, so any change a caller makes to it shows up in what
        // later calls see.
        return this.allIds;
    }

    /// <summary>
    /// 获取所有的数据
    /// </summary>
    private void GetAllData()
    {
        // Appends to both collections without clearing them, so this relies on the getters'
        // empty-dictionary check to run only once. A throw on a row logs and stops with the
        // earlier rows kept; allItems is then non-empty, so the load is not retried.
        Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            UnityEngine.Debug.LogError(configName + " not found!" );
            return;
        }
        //如果能读到
        if (!reader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                WarriorDevelopTemplate item = new WarriorDevelopTemplate();
                item.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"])); //id
                item.consumeId = uint.Parse(reader.GetString(columnNameToIndexDict["消耗表ID"])); //消耗表ID
                this.allItems[item.id] = item;
                this.allIds.Add(item.id);
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("消耗表ID", reader.GetOrdinal(Utility.Base64Encode("消耗表ID")));
        }
    }
}

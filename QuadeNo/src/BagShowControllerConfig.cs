/*
 * Loads the bag tab layout table from the database into a two-level cache, grouped first by UI
 * type and then by tab index, and hands out the whole tab map for one UI type.
 * GetBagTabInfoWithType calls GetData first. GetData reads every row in one query, then skips the
 * query for as long as the cache holds anything. Column positions are resolved once, on the first
 * row, by InitColumnNameToIndexDict, which looks up each column under its Base64-encoded name.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class BagShowTemplate
{
    public uint bagUIType;/*界面类型*/
    public uint tabIndex;/*分页索引*/
    public string tabName;/*分页名称*/
    public uint bagType;/*背包类型*/
    public uint subType;/*背包子分页类型*///装备页面的子物品分页类型
}

public class BagShowControllerConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// 背包界面类型是第一层key，第二层是背包的分页索引
    /// </summary>
	private Dictionary<uint, Dictionary<uint, BagShowTemplate>> allItems = new Dictionary<uint, Dictionary<uint, BagShowTemplate>>();
    
    public BagShowControllerConfig(string name) : base(name)
    {
		tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

	private void GetData()
	{
       // Any cached UI type counts as loaded; if a load ends with nothing cached, the next lookup
       // runs the query again.
       if (allItems.Count > 0) 
       {
         return;
       }

       SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
	
	   // Unlike the acupoint loader this does not check HasRows; an empty table simply leaves the
	   // cache empty.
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
            BagShowTemplate item = new BagShowTemplate();
            // A non-numeric or negative value makes uint.Parse throw; the catch below logs it,
            // keeps the rows already added and skips Close.
            item.bagUIType = uint.Parse(reader.GetString(columnNameToIndexDict["界面类型"]));
            item.tabIndex = uint.Parse(reader.GetString(columnNameToIndexDict["分页索引"]));
            item.tabName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["分页名称"]));
            item.bagType = uint.Parse(reader.GetString(columnNameToIndexDict["背包类型"]));
            // The subType field is filled from the tab type column, not a column named after the
            // field.
            item.subType = uint.Parse(reader.GetString(columnNameToIndexDict["分页类型"]));
            if (!allItems.ContainsKey(item.bagUIType))
            {
                allItems[item.bagUIType] = new Dictionary<uint, BagShowTemplate>();              
            }
            // A repeated pair of UI type and tab index overwrites the earlier row, e.g. two rows
            // for type 1, tab 0 keep the later one.
            allItems[item.bagUIType][item.tabIndex] = item;
		  }

		  reader.Close();
	 	}
      catch (System.Exception ex) 
      {
         UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
	  }
	}

    /// <summary>
    /// 根据背包类型（如综合背包、装备背包）获取背包中对应页签的信息
    /// </summary>
    public Dictionary<uint, BagShowTemplate> GetBagTabInfoWithType(uint uiType)
    {
        GetData();
        // An unknown UI type gives null, not an empty map; a found map is the cached dictionary
        // itself, so changes made by the caller alter the cache.
        if (!allItems.ContainsKey(uiType))
            return null;
        return allItems[uiType];
    }

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("界面类型", reader.GetOrdinal(Utility.Base64Encode("界面类型")));
            columnNameToIndexDict.Add("分页索引", reader.GetOrdinal(Utility.Base64Encode("分页索引")));
            columnNameToIndexDict.Add("分页名称", reader.GetOrdinal(Utility.Base64Encode("分页名称")));
            columnNameToIndexDict.Add("背包类型", reader.GetOrdinal(Utility.Base64Encode("背包类型")));
            columnNameToIndexDict.Add("分页类型", reader.GetOrdinal(Utility.Base64Encode("分页类型")));
        }			
	}
}

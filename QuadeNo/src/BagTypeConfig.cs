/*
 * Maps each item type to the bag tab it is stored in, together with a usable flag and a raw
 * parameter string. GetBagTypeTemplate first calls GetData, which reads the whole table into a
 * dictionary keyed by item type and skips the query while that dictionary holds anything. Column
 * positions come from InitColumnNameToIndexDict on the first row, under Base64-encoded names; text
 * loading does nothing and reports success.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class BagTypeTemplate
{
    public uint itemType;/*物品类型*/
    public uint bagType;/*背包类型*/
    public bool isUse;/*可否使用*/
    public string parameters;/*参数*/
}

public class BagTypeConfig : QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, BagTypeTemplate> allItems = new Dictionary<uint, BagTypeTemplate>();
    
    public BagTypeConfig(string name) : base(name)
    {
		tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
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
		  // A parse failure on any row jumps to the catch; rows read before it stay cached, and
		  // because the cache is then non-empty, the rows after it are never read.
		  while (reader.Read())
		  {
            InitColumnNameToIndexDict(reader);
            BagTypeTemplate item = new BagTypeTemplate();
            item.itemType = uint.Parse(reader.GetString(columnNameToIndexDict["物品类型"]));
            item.bagType = uint.Parse(reader.GetString(columnNameToIndexDict["背包类型"]));
            // Any nonzero value marks the item as usable.
            item.isUse = uint.Parse(reader.GetString(columnNameToIndexDict["可否使用"])) == 0 ? false : true;
            // The parameter text is kept exactly as read, with no parsing and no language lookup.
            item.parameters = reader.GetString(columnNameToIndexDict["参数"]);
            // Keyed by item type, so one item type maps to a single tab.
            allItems[item.itemType] = item;
		  }

		  reader.Close();
	 	}
      catch (System.Exception ex) 
      {
         UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
	  }
	}

    /// <summary>
    /// 根据物品类型获取这个物品在背包中应该放于哪个分页
    /// </summary>
    public BagTypeTemplate GetBagTypeTemplate(uint itemType)
    {
        GetData();
        if (!allItems.ContainsKey(itemType))
            return null;
        return allItems[itemType];
    }

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("物品类型", reader.GetOrdinal(Utility.Base64Encode("物品类型")));
            columnNameToIndexDict.Add("背包类型", reader.GetOrdinal(Utility.Base64Encode("背包类型")));
            columnNameToIndexDict.Add("可否使用", reader.GetOrdinal(Utility.Base64Encode("可否使用")));//开启物品的激活功能
            columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
        }			
	}
}

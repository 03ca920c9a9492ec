/*
 * Reads the channel table once into a dictionary keyed by row ID, each row holding a client type,
 * a platform type and a string for TalkingData. GetChannelTableBaseByID calls GetData, which
 * queries the whole table only while the dictionary is empty. After that it answers from memory
 * and returns null for an unknown ID. Column positions are resolved on the first row by
 * InitColumnNameToIndexDict under Base64-encoded names.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;

/// <summary>
/// One channel row, with a string passed as the third argument of a TalkingData call.
/// </summary>
public class ChannelTableBase
{
    public uint ID;/*ID */
    public uint clientType;/*客户端类型*/
    public uint ptType;/*平台类型*/
    public string talkingDataStr;/*TalkingData3ParamArg第三个参数 */
}

public class ChannelTableConfig : QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, ChannelTableBase> allItems = new Dictionary<uint, ChannelTableBase>();
    
    public ChannelTableConfig(string name) : base(name)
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
	
	   // An empty table leaves the cache empty, so every later lookup queries again.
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
            ChannelTableBase item = new ChannelTableBase();
            // If uint.Parse throws here, the catch logs it, rows added earlier stay cached and the
            // reader is not closed.
            item.ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
            item.clientType = uint.Parse(reader.GetString(columnNameToIndexDict["客户端类型"]));
            item.ptType = uint.Parse(reader.GetString(columnNameToIndexDict["平台类型"]));
            // Unlike the name columns of other tables, this string is stored as read, without
            // going through LanguageManager.
            item.talkingDataStr = reader.GetString(columnNameToIndexDict["TalkingData"]);
            // A repeated ID overwrites the earlier row.
            allItems[item.ID] = item;
		  }

		  reader.Close();
	 	}
      catch (System.Exception ex) 
      {
         UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
	  }
	}

    /// <summary>
    /// 根据ID获取一行TalkingData数据
    /// </summary>
    public ChannelTableBase GetChannelTableBaseByID(uint id)
    {
        GetData();
        if (!allItems.ContainsKey(id))
            return null;
        return allItems[id];
    }

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            // GetOrdinal throws when a column is missing; since this runs inside the try block of
            // GetData, that failure is logged and nothing is cached.
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("客户端类型", reader.GetOrdinal(Utility.Base64Encode("客户端类型")));
            columnNameToIndexDict.Add("平台类型", reader.GetOrdinal(Utility.Base64Encode("平台类型")));
            columnNameToIndexDict.Add("TalkingData", reader.GetOrdinal(Utility.Base64Encode("TalkingData")));
        }			
	}
}

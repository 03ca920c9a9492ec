/*
 * Reads level-gating rows for UI functions from the SQLite database on demand, one row per
 * function enum value. Each row is cached in a Hashtable keyed by that enum. Column ordinals come
 * from Base64-encoded column names and are resolved once.
 */
using System.Collections;
using ProtoBuf;
using System.Collections.Generic;
using System;
using Mono.Data.Sqlite;
using data;

[Serializable]
public class BtnLevCtrBase
{
	/// <summary>
	/// Function that this row controls, parsed from the ID column.
	/// </summary>
	public EFunctionLevelOpenType m_Btn;
	public uint m_Lev;// UI等级
    public uint allwaysTell;
    public uint tellStartLv;
    /// <summary>
    /// True when the stored value is nonzero.
    /// </summary>
    public bool lowLevelShow;
    public uint dungeonId;
}
public class BtnLevCtrConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Keys are boxed EFunctionLevelOpenType values, so a lookup must pass the enum; a boxed uint
	/// would not match.
	/// </summary>
	private Hashtable allItems = new Hashtable();

    public BtnLevCtrConfig(string name): base(name)
    {
		tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

	
	/// <summary>
	/// Enum value 0 returns null without a query. The query casts the enum to uint so that it
	/// matches the ID column text. A missing row or a parse failure logs and returns null.
	/// </summary>
	public BtnLevCtrBase GetBtnLevCtrById(EFunctionLevelOpenType id)
	{
		if (id == (EFunctionLevelOpenType)0)
			return null;
		
		if (!allItems.ContainsKey(id))
		{
			SqliteDataReader sqliteReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), (uint)id));
			
			if (sqliteReader == null)
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
				return null;
			}
			
			if (!sqliteReader.HasRows)
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + id);		
				return null;
			}
			try
			{
				if (sqliteReader.Read())
				{
					InitColumnNameToIndexDict(sqliteReader);
					BtnLevCtrBase item = new BtnLevCtrBase();
					item.m_Btn = (EFunctionLevelOpenType)(uint.Parse(sqliteReader.GetString(columnNameToIndexDict["ID"])));
					item.m_Lev = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["等级"]));
                    item.allwaysTell = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["常提醒类型"]));
                    item.tellStartLv = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["开始提醒等级"]));
                    // Example: a stored 0 gives false, and 1 or 2 gives true.
                    item.lowLevelShow = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["未达等级显示"])) == 0?false:true;
                    item.dungeonId = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["dungeonId"]));
					allItems.Add(item.m_Btn, item);
				}
				sqliteReader.Close();
				
			}
			catch(System.Exception ex) 
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + id  + ". Exception: " + ex.ToString());
				return null;		
			}
		}
		return allItems[id] as BtnLevCtrBase;
	}
	/// <summary>
	/// Maps the six readable keys to ordinals once, while columnNameToIndexDict is still null.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
		    columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
		    columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("常提醒类型", reader.GetOrdinal(Utility.Base64Encode("常提醒类型")));
            columnNameToIndexDict.Add("开始提醒等级", reader.GetOrdinal(Utility.Base64Encode("开始提醒等级")));
            columnNameToIndexDict.Add("未达等级显示", reader.GetOrdinal(Utility.Base64Encode("未达等级显示")));
            columnNameToIndexDict.Add("dungeonId", reader.GetOrdinal(Utility.Base64Encode("dungeonId")));
        }			
	}
}

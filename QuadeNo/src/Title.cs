/*
 * Holds title definitions keyed by ID, each with a name string ID, a condition type and value, and
 * a bonus formula ID. TitleConfig fills allItems either from config text or, on the first lookup,
 * from the database table named by configName, which also fills allTitleId in row order. An empty
 * allTitleId marks the data as not yet read, so a missing or empty table is queried again on every
 * call.
 */
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;

public class TitleTemplate
{
	public uint id;
	public string nameStrId;			//称号名称 string.xml ID
	public uint condType;				//条件类型
	public uint condParam;				//条件数值
	public uint fightableId;			//称号增益公式
}


public class TitleConfig : QuadeNoConfigBase
{
	private Dictionary<uint, TitleTemplate> allItems = new Dictionary<uint, TitleTemplate>();
	//all title id
	private List<uint> allTitleId = new List<uint>();
	public TitleConfig (string name) : base(name)
	{
		this.tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		var config = new FxConfig();
		if (!config.LoadConfigFromText(text))
			return false;
		// Only allItems is reset here; allTitleId is filled only from the database.
		this.allItems.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			var cfg_info = new TitleTemplate();
			cfg_info.id = uint.Parse(config.GetString(i, "ID"));
			cfg_info.nameStrId = config.GetString(i, "名称");
			cfg_info.condType = uint.Parse(config.GetString(i, "条件类型"));
			cfg_info.condParam = uint.Parse(config.GetString(i, "条件数值"));
			cfg_info.fightableId = uint.Parse(config.GetString(i, "增益"));
			// Dictionary.Add throws on a duplicate ID, and that exception leaves this method
			// uncaught.
			this.allItems.Add(cfg_info.id, cfg_info);
		}
		return true;
	}
	
	public TitleTemplate GetTitleById(uint id)
	{
		this.GetAllTitleData();
		// A missing ID is logged and yields null instead of throwing.
		if (!this.allItems.ContainsKey(id))
		{
			UnityEngine.Debug.LogError("Title id not found: " + id);
			return null;
		}
		return this.allItems[id];
	}

	public List<uint> GetAllTitleId()
	{
		this.GetAllTitleData();
		return this.allTitleId;
	}

	private void GetAllTitleData()
	{
		if (this.allTitleId.Count == 0)
		{
			var reader = ServerData.Instance.DB.Command(
				string.Format("SELECT * FROM {0}", configName));
			if (null == reader)
			{
				UnityEngine.Debug.LogError(configName + " not found!");
				return;
			}
			if (!reader.HasRows)
			{
				UnityEngine.Debug.LogError(configName + " no record!");
				return;
			}
			try
			{
				while (reader.Read())
				{
					InitColumnNameToIndexDict(reader);
					var cfg_info = new TitleTemplate();
					
					uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					cfg_info.id = id;
					cfg_info.nameStrId = reader.GetString(columnNameToIndexDict["名称"]);
					cfg_info.condType = uint.Parse(reader.GetString(columnNameToIndexDict["条件类型"]));
					cfg_info.condParam = uint.Parse(reader.GetString(columnNameToIndexDict["条件数值"]));
					cfg_info.fightableId = uint.Parse(reader.GetString(columnNameToIndexDict["增益"]));
					// A duplicate ID throws here and is caught below, so reading stops at that row
					// and earlier rows stay stored.
					this.allItems.Add(cfg_info.id, cfg_info);
					this.allTitleId.Add(id);
				}
				reader.Close();
			}
			catch (System.Exception ex)
			{
				UnityEngine.Debug.LogError(configName + " search exception! Exception: " + ex.ToString());
				return;
			}
		}
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null != this.columnNameToIndexDict)
			return;
		this.columnNameToIndexDict = new Dictionary<string, int>();
		// Maps each plain column name to the ordinal of its Base64-encoded column, built once from
		// the first reader.
		this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
		this.columnNameToIndexDict.Add("条件类型", reader.GetOrdinal(Utility.Base64Encode("条件类型")));
		this.columnNameToIndexDict.Add("条件数值", reader.GetOrdinal(Utility.Base64Encode("条件数值")));
		this.columnNameToIndexDict.Add("增益", reader.GetOrdinal(Utility.Base64Encode("增益")));
		this.columnNameToIndexDict.Add("名称", reader.GetOrdinal(Utility.Base64Encode("名称")));
	}
}

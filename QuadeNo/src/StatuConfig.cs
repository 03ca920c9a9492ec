/*
 * Provides status definitions by ID, loaded one row at a time from the SQLite database on first
 * request and cached in allItems. The row's name cell is passed to LanguageManager, so the cached
 * name is the text for the language active at the first lookup. Text loading does nothing and
 * returns true.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;

public class StatuBase
{
	public StatuBase() {}

	public uint Id;
	public uint keepRound;
	public uint type;
	public uint val;
	public string effectPath;
	public string name;
	public uint posSign;
}

public class StatuConfig : QuadeNo.QuadeNoConfigBase
{
	public StatuConfig(string name) : base(name)
	{
		tableIndex = "ID";
	}

	public override bool LoadConfigFromText(string text){ return true;}

	/// <summary>
	/// ID 0 returns null without a log. A failed query, a missing row or an unparsable cell logs
	/// and returns null with nothing cached.
	/// </summary>
	public StatuBase GetStatuById(uint id)
	{
		if (id == 0)
		{
			return null;
		}

		if (!allItems.ContainsKey(id))
		{	
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
			if (reader == null)
			{
				Debug.LogError(configName + " not found! ID: " + id);
				return null;
			}
			if (!reader.HasRows)
			{
				Debug.LogError(configName + " not found! ID: " + id);
				reader.Close();
				return null;
			}
			try
			{
				if (reader.Read())
				{
					InitColumnNameToIndexDict(reader);
					StatuBase t = new StatuBase();
					t.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					t.keepRound = uint.Parse(reader.GetString(columnNameToIndexDict["持续回合数"]));
					t.type = uint.Parse(reader.GetString(columnNameToIndexDict["状态类型"]));
					t.val = uint.Parse(reader.GetString(columnNameToIndexDict["值"]));
					// The effect cell is kept as a raw string, while the position flag below is
					// parsed as an unsigned number.
					t.effectPath = reader.GetString(columnNameToIndexDict["特效ID"]);
					t.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["名称"]));
					t.posSign = uint.Parse(reader.GetString(columnNameToIndexDict["特效前后标志"]));
					allItems[t.Id] = t;
				}
				reader.Close();
			}
			catch (System.Exception e)
			{
				Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
				return null;
			}
		}
		return allItems[id];
	}

	/// <summary>
	/// Ordinals come from the first reader and are reused for every later row, since all rows are
	/// selected from the same table.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();

			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("持续回合数", reader.GetOrdinal(Utility.Base64Encode("持续回合数")));
			columnNameToIndexDict.Add("状态类型", reader.GetOrdinal(Utility.Base64Encode("状态类型")));
			columnNameToIndexDict.Add("值", reader.GetOrdinal(Utility.Base64Encode("值")));
			columnNameToIndexDict.Add("特效ID", reader.GetOrdinal(Utility.Base64Encode("特效ID")));
			columnNameToIndexDict.Add("名称", reader.GetOrdinal(Utility.Base64Encode("名称")));
			columnNameToIndexDict.Add("特效前后标志", reader.GetOrdinal(Utility.Base64Encode("特效前后标志")));
		}
	}

	/// <summary>
	/// Status cache keyed by the parsed ID cell.
	/// </summary>
	private Dictionary<uint, StatuBase> allItems = new Dictionary<uint, StatuBase>();
}

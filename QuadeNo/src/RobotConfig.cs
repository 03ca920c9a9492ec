/*
 * Fetches preset opponent rows by ID from the SQLite table named by configName and caches them in
 * allItems. Each row becomes a RobotTemplate holding card maps keyed by position, the leader's
 * position, a localized name and an icon string. LoadConfigFromText is a no-op, so templates come
 * only from GetRobotById. InitColumnNameToIndexDict must register every column name that
 * GetRobotById later reads, because the lookup indexes columnNameToIndexDict directly.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class RobotTemplate
{
	public uint Id;

	/// <summary>
	/// Maps position to card id, filled from the 出战卡N位置 and 出战卡N column pairs.
	/// </summary>
	public Dictionary<uint, uint> fighterCards = new Dictionary<uint, uint>();

	/// <summary>
	/// Maps position to card id, filled from the 五行卡N位置 and 五行卡N column pairs.
	/// </summary>
	public Dictionary<uint, uint> elementCards = new Dictionary<uint, uint>();

	public uint leaderPos;

	public string name = string.Empty;

	public string icon = string.Empty;
}

/// <summary>
/// Preset opponents fetched by ID on demand and cached.
/// </summary>
public class RobotConfig : QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, RobotTemplate> allItems = new Dictionary<uint, RobotTemplate>();
	
	public RobotConfig(string name)
		: base(name)
	{
		// Matches the literal "ID" used in the query, so the query does not read this field.
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}
	
	public RobotTemplate GetRobotById(uint robotId)
	{
		// ID 0 returns null without a query or a log entry.
		if (robotId == 0u)
		{
			return null;
		}
		if (!allItems.ContainsKey(robotId)) {
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), robotId));
			if (reader == null) 
			{
				Debug.LogError(configName + " not found! ID: " + robotId);
				return null;
			}
			if (!reader.HasRows) 
			{
				Debug.LogError(configName + " not found! ID: " + robotId);
				reader.Close();
				return null;
			}
			try 
			{
				if (reader.Read()) {
					InitColumnNameToIndexDict(reader);
					RobotTemplate temp = new RobotTemplate();
					// Parsed from the row, but the cache key is the requested robotId.
					temp.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					// Reads six fighter cards (1 to 6) and five element cards (1 to 5).
					for (int i = 1; i < 7; i++)
					{
						// For i = 3 this reads column 出战卡3位置, then 出战卡3 on the next line.
						uint pos = uint.Parse(reader.GetString(columnNameToIndexDict[string.Format("出战卡{0}位置", i)]));
						uint card = uint.Parse(reader.GetString(columnNameToIndexDict["出战卡" + i]));
						// Keyed by position, so two cards in the same position leave only the
						// later one.
						temp.fighterCards[pos] = card;
						// Stops element cards at index 5 while fighter cards continue to 6; this
						// must match the registration loop below.
						if (i < 6)
						{
							pos = uint.Parse(reader.GetString(columnNameToIndexDict[string.Format("五行卡{0}位置", i)]));
							card = uint.Parse(reader.GetString(columnNameToIndexDict["五行卡" + i]));
							temp.elementCards[pos] = card;
						}
					}
					// These three columns are read once per row, outside the card loop.
					temp.leaderPos = uint.Parse(reader.GetString(columnNameToIndexDict["主角位置"]));
					// The name is localized at first lookup and then cached, so later language
					// changes do not reach it.
					temp.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["主角名字"]));
					temp.icon = reader.GetString(columnNameToIndexDict["主角头像"]);
					// A database error in a later column leaves nothing cached, so the next call
					// retries the query.
					allItems[robotId] = temp;
				}
			}
			catch(Exception ex) {
				// Parse failures and missing dictionary keys both end here, return null, and leave
				// nothing cached.
				Debug.LogError(configName + " not found! ID: " + robotId + ". Exception: " + ex.ToString());
				return null;
			}
		}
		// Throws KeyNotFoundException if Read returned false.
		return allItems[robotId];
	}
	
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			// Registers 1 + 12 + 10 + 3 = 26 names in total; a key added here but not read, or
			// read but not added, breaks GetRobotById.
			for (int i = 1; i < 7; i++)
			{
				columnNameToIndexDict.Add(string.Format("出战卡{0}位置", i), reader.GetOrdinal(Utility.Base64Encode(string.Format("出战卡{0}位置", i))));
				columnNameToIndexDict.Add("出战卡" + i, reader.GetOrdinal(Utility.Base64Encode("出战卡" + i)));
				if (i < 6)
				{
					// The i < 6 guard mirrors the one in GetRobotById, so 五行卡6 is never looked up.
					columnNameToIndexDict.Add(string.Format("五行卡{0}位置", i), reader.GetOrdinal(Utility.Base64Encode(string.Format("五行卡{0}位置", i))));
					columnNameToIndexDict.Add("五行卡" + i, reader.GetOrdinal(Utility.Base64Encode("五行卡" + i)));
				}
			}
			columnNameToIndexDict.Add("主角位置", reader.GetOrdinal(Utility.Base64Encode("主角位置")));
			columnNameToIndexDict.Add("主角名字", reader.GetOrdinal(Utility.Base64Encode("主角名字")));
			columnNameToIndexDict.Add("主角头像", reader.GetOrdinal(Utility.Base64Encode("主角头像")));
		}
	}
}

/*
 * Loads per-level notice rows from the SQLite table named by configName and caches each one in
 * allItems, so only the first request for a level queries the database. LoadConfigFromText does
 * nothing, so GetNewPlayTemplateByLevel is the only thing that fills the cache. Column names are
 * stored Base64-encoded in the database, so each name is encoded before it is used in the query or
 * passed to GetOrdinal. Column ordinals are resolved once, from the first row read, and reused for
 * every later lookup.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class NewPlayTemplate
{
	public uint level;
	public string picSpriteName;
	public string desc;
	public uint openPanelID;
	public string btnName;
}

/// <summary>
/// Feature unlock notices keyed by player level, fetched one row at a time and cached.
/// </summary>
public class NewPlayConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Keyed by the requested level. Only rows that are read successfully are added, so a level
	/// with no row queries the database again on every call.
	/// </summary>
	private Dictionary<uint, NewPlayTemplate> allItems = new Dictionary<uint, NewPlayTemplate>();
	
	public NewPlayConfig(string name)
		: base(name)
	{
		// Plain column name for the key; it is Base64-encoded when the query is built.
		tableIndex = "等级";
	}
	
	/// <summary>
	/// Always succeeds because rows are loaded lazily from the database instead of from text.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}

	public NewPlayTemplate GetNewPlayTemplateByLevel(uint level)
	{
		// Level 0 is treated as having no notice.
		if (level == 0u)
		{
			return null;
		}
		if (!allItems.ContainsKey(level)) {
			// The key is written as a quoted string, so level 5 becomes `= "5"` in the WHERE
			// clause.
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), level));
			if (reader == null) {
				Debug.LogError(configName + " not found! ID: " + level);
				return null;
			}
			// Levels without a row return null without logging, since most levels have no notice.
			if (!reader.HasRows) {
				reader.Close();
				return null;
			}
			try {
				if (reader.Read()) {
					InitColumnNameToIndexDict(reader);
					NewPlayTemplate temp = new NewPlayTemplate();
					// uint.Parse throws on non-numeric text; the catch below then returns null and
					// caches nothing.
					temp.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));
					temp.picSpriteName = reader.GetString(columnNameToIndexDict["图片的prefab路径"]);
					// The text id is resolved once, at first lookup, so the cached description
					// keeps the language that was active then.
					temp.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["说明文字"]));
					temp.openPanelID = uint.Parse(reader.GetString(columnNameToIndexDict["打开面板"]));
					temp.btnName = reader.GetString(columnNameToIndexDict["主界面按钮"]);
					// Add cannot collide here because ContainsKey was false for this level.
					allItems.Add(level, temp);
				}
			}
			catch(Exception ex) {
				Debug.LogError(configName + " not found! ID: " + level + ". Exception: " + ex.ToString());
				return null;
			}
		}
		// If Read returns false nothing is cached and this indexer throws KeyNotFoundException.
		return allItems[level];
	}
	
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		// Runs only once per config; all later readers are assumed to use the same column order as
		// the first.
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
			columnNameToIndexDict.Add("图片的prefab路径", reader.GetOrdinal(Utility.Base64Encode("图片的prefab路径")));
			columnNameToIndexDict.Add("说明文字", reader.GetOrdinal(Utility.Base64Encode("说明文字")));
			columnNameToIndexDict.Add("打开面板", reader.GetOrdinal(Utility.Base64Encode("打开面板")));
			columnNameToIndexDict.Add("主界面按钮", reader.GetOrdinal(Utility.Base64Encode("主界面按钮")));
		}
	}
}

/*
 * Resolves panel-link rows by ID from the SQLite table named by configName and caches them in
 * allItems, querying only on the first request for each ID. LoadConfigFromText is a no-op, so
 * lookups are filled lazily by GetOpenPanelTempalteById. Base64-encoded column names map to
 * ordinals once, through InitColumnNameToIndexDict, and those ordinals are reused for later rows.
 * A missing row, a null reader or a parse failure logs an error and returns null without caching
 * anything.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class OpenPanelTemplate
{
	public uint id;
	/// <summary>
	/// Parsed from the 类型 column; values are not checked against any range.
	/// </summary>
	public uint type;
	public uint param;
	public string path;
}

/// <summary>
/// Panel links fetched by ID on demand and cached; ID 0 means no link.
/// </summary>
public class OpenPanelConfig : QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, OpenPanelTemplate> allItems = new Dictionary<uint, OpenPanelTemplate>();

	public OpenPanelConfig(string name)
		: base(name)
	{
		// Plain key column name, Base64-encoded when the query is built.
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}

	public OpenPanelTemplate GetOpenPanelTempalteById(uint id)
	{
		if (id == 0u)
		{
			return null;
		}
		if (!allItems.ContainsKey(id)) {
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
			if (reader == null) {
				Debug.LogError(configName + " not found! ID: " + id);
				return null;
			}
			// Unlike level notices, a missing ID is logged as an error.
			if (!reader.HasRows) {
				Debug.LogError(configName + " not found! ID: " + id);
				reader.Close();
				return null;
			}
			try {
				if (reader.Read()) {
					InitColumnNameToIndexDict(reader);
					OpenPanelTemplate temp = new OpenPanelTemplate();
					temp.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					temp.type = uint.Parse(reader.GetString(columnNameToIndexDict["类型"]));
					// uint.Parse failures on any of these columns jump to the catch and return
					// null.
					temp.param = uint.Parse(reader.GetString(columnNameToIndexDict["参数"]));
					temp.path = reader.GetString(columnNameToIndexDict["路径"]);
					// Cached under the requested id, not the parsed ID column, so a lookup hit
					// always matches the key asked for.
					allItems.Add(id, temp);
				}
				// Reached only if parsing did not throw.
				reader.Close();
			}
			catch(Exception ex) {
				Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
				return null;
			}
		}
		// Throws KeyNotFoundException if the row could not be read.
		return allItems[id];
	}
	
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			// Built on the first successful read only; four names map to their Base64-encoded
			// column ordinals.
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
			columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
			columnNameToIndexDict.Add("路径", reader.GetOrdinal(Utility.Base64Encode("路径")));
		}
	}
}

/*
 * Maps resource names to their asset bundle value, pack name and path. Entries come either all at
 * once from config text or one at a time from SQLite: GetResourceByName queries the table only for
 * names not yet cached, stores the row under its name and then answers from the cache.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;
using UnityEngine;

public class ResourceTemplate
{
	public string name;
	public int assetBundle;
	public string u3dPackName;
	public string path;
}

public class ResourceConfig : QuadeNo.QuadeNoConfigBase
{
	private Dictionary<string, ResourceTemplate> allItems = new Dictionary<string, ResourceTemplate>();

	public ResourceConfig(string name)
		: base(name)
	{
		tableIndex = "name";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		FxConfig config = new FxConfig();
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}
		allItems.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			ResourceTemplate temp = new ResourceTemplate();
			temp.name = config.GetString(i, "name");
			// Parsed with int.Parse, so a non-numeric cell throws.
			temp.assetBundle = int.Parse(config.GetString(i, "assetBundle"));
			temp.u3dPackName = config.GetString(i, "u3dPackName");
			temp.path = config.GetString(i, "path");
			// Dictionary.Add throws ArgumentException if the text repeats a name.
			allItems.Add(temp.name, temp);
		}
		return true;
	}

	public ResourceTemplate GetResourceByName(string name)
	{
		if (!allItems.ContainsKey(name)) {
			// Doubles each double quote so the name stays inside the quoted SQL literal; for
			// example a"b becomes a""b.
			string escapedName = name.Replace("\"", "\"\"");
			// Filters on the encoded tableIndex column, which the constructor sets to name.
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), escapedName));
			if (reader == null) {
				return null;
			}
			// A null reader or an empty result returns null without caching anything, so the same
			// name is queried again next time.
			if (!reader.HasRows) {
				reader.Close();
				return null;
			}
			try {
				if (reader.Read()) {
					InitColumnNameToIndexDict(reader);
					ResourceTemplate temp = new ResourceTemplate();
					temp.name = reader.GetString(columnNameToIndexDict["name"]);
					temp.assetBundle = int.Parse(reader.GetString(columnNameToIndexDict["assetBundle"]));
					temp.u3dPackName = reader.GetString(columnNameToIndexDict["u3dPackName"]);
					temp.path = reader.GetString(columnNameToIndexDict["path"]);
					allItems[temp.name] = temp;
				}
				reader.Close();
			}
			catch(Exception ex) {
				Debug.LogError(configName + " not found! ID: " + name + ". Exception: " + ex.ToString());
				return null;
			}
		}
		return allItems[name];
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("name", reader.GetOrdinal(Utility.Base64Encode("name")));
			columnNameToIndexDict.Add("assetBundle", reader.GetOrdinal(Utility.Base64Encode("assetBundle")));
			columnNameToIndexDict.Add("u3dPackName", reader.GetOrdinal(Utility.Base64Encode("u3dPackName")));
			columnNameToIndexDict.Add("path", reader.GetOrdinal(Utility.Base64Encode("path")));
		}
	}
}

/*
 * Describes packs by name, with separate iOS and Android file paths and a version number.
 * U3dPackConfig caches packs in allItems: LoadConfigFromText fills it from config text,
 * GetU3dPackByName fetches one uncached pack with a filtered query, and GetAllU3dPack reads the
 * whole table once, adding only names not yet cached. The gotAllItem flag is set only after a full
 * read ends without an exception.
 */
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;

public class U3dPack
{
	public string packName;
	public string iosPackFilePath;
	public string androidPackFilePath;
	public int version;
}


public class U3dPackConfig : QuadeNoConfigBase
{	
	private Dictionary<string, U3dPack> allItems = new Dictionary<string, U3dPack>();
	/// <summary>
	/// True only after GetAllU3dPack has read every row; LoadConfigFromText does not set it.
	/// </summary>
	private bool gotAllItem;
	
	public U3dPackConfig (string name) : base(name)
	{
		this.tableIndex = "packName";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		var config = new FxConfig();
		if (!config.LoadConfigFromText(text))
			return false;
		this.allItems.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			var cfg_info = new U3dPack();
			cfg_info.packName = config.GetString(i, "packName");
			// The packFilePath column supplies the iOS path.
			cfg_info.iosPackFilePath = config.GetString(i, "packFilePath");
			cfg_info.androidPackFilePath = config.GetString(i, "androidPath");
			cfg_info.version = int.Parse(config.GetString(i, "version"));
			this.allItems.Add(cfg_info.packName, cfg_info);
		}
		return true;
	}
	
	public U3dPack GetU3dPackByName(string name)
	{
		if (!this.allItems.ContainsKey(name))
		{
			var reader = ServerData.Instance.DB.Command(
				string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", 
			          configName, Utility.Base64Encode(this.tableIndex), name.Replace("\"", "\"\"")));
			if (null == reader)
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + name);
				return null;
			}
			if (!reader.HasRows)
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + name);
				reader.Close();
				return null;
			}
			try
			{
				if (reader.Read())
				{
					InitColumnNameToIndexDict(reader);
					var cfg_info = new U3dPack();
					
					cfg_info.packName = reader.GetString(columnNameToIndexDict["packName"]);
					cfg_info.iosPackFilePath = reader.GetString(columnNameToIndexDict["packFilePath"]);
					cfg_info.androidPackFilePath = reader.GetString(columnNameToIndexDict["androidPath"]);
					cfg_info.version = int.Parse(reader.GetString(columnNameToIndexDict["version"]));
					// Stored under the packName read from the row, and the final lookup reads it
					// back by the requested name.
					this.allItems[cfg_info.packName]=cfg_info;
					
				}
				reader.Close();
			}
			catch (System.Exception ex)
			{
				UnityEngine.Debug.LogError(configName + " not found! ID: " + name + ". Exception: " + ex.ToString());
				return null;
			}
		}
		return this.allItems[name];
	}
	public Dictionary<string, U3dPack> GetAllU3dPack()
	{
		if (gotAllItem)
			return allItems;
		var reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
		if (null == reader)
		{
			UnityEngine.Debug.LogError(configName + " not found!");
			return null;
		}
		// An empty table returns the current cache without setting gotAllItem, so the next call
		// queries again.
		if (!reader.HasRows)
			return this.allItems;
		try
		{
			while (reader.Read())
			{
				InitColumnNameToIndexDict(reader);
				var cfg_info = new U3dPack();
				cfg_info.packName = reader.GetString(columnNameToIndexDict["packName"]);
				// Packs already cached by a name lookup or config text are kept, not overwritten.
				if (this.allItems.ContainsKey(cfg_info.packName))
					continue;
				cfg_info.iosPackFilePath = reader.GetString(columnNameToIndexDict["packFilePath"]);
				cfg_info.androidPackFilePath = reader.GetString(columnNameToIndexDict["androidPath"]);
				cfg_info.version = int.Parse(reader.GetString(columnNameToIndexDict["version"]));
				this.allItems[cfg_info.packName] = cfg_info;
				
			}
			reader.Close();
		}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("Get all u3dpack Exception: " + ex.ToString());
			// On failure null is returned and gotAllItem stays false; rows added before the
			// exception remain cached.
			return null;
		}
		this.gotAllItem = true;
		return this.allItems;
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null != this.columnNameToIndexDict)
			return;
		this.columnNameToIndexDict = new Dictionary<string, int>();
		this.columnNameToIndexDict.Add("packName", reader.GetOrdinal(Utility.Base64Encode("packName")));
		this.columnNameToIndexDict.Add("packFilePath", reader.GetOrdinal(Utility.Base64Encode("packFilePath")));
		this.columnNameToIndexDict.Add("androidPath", reader.GetOrdinal(Utility.Base64Encode("androidPath")));
		this.columnNameToIndexDict.Add("version", reader.GetOrdinal(Utility.Base64Encode("version")));
	}
}

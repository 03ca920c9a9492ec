/*
 * Loads NPC definitions from the SQLite table on first use into NPCTemplate objects kept in
 * memory. GetNPCById and GetNPCs both go through GetAllData, which skips the query once allItems
 * holds rows, and then answer from the cache. Rows are parsed through a column map built once by
 * InitColumnNameToIndexDict; several cells hold JSON arrays decoded with MiniJSON, and text IDs
 * are resolved through LanguageManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class NPCTemplate
{
	public uint id;
	public uint  npcType;
	public string  showResourceName;
	public uint openPanelId;
	public string iconSpriteName;
	public string  showName;
	public uint unlockLevel;
	public uint unlockDungeonId;
	/// <summary>
	/// Starts empty and gains one entry per element of the sound column's JSON array.
	/// </summary>
	public List<string> soundResourceNameList = new List<string>();
	public bool flip;
	/// <summary>
	/// Built from the first two numbers of the coordinate column's JSON array.
	/// </summary>
	public Vector2 mapPos;
	public string tipText;
	public uint npcImage;
}

public class NPCConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// NPC templates keyed by ID; a non-empty map means the table has been loaded.
	/// </summary>
	private Dictionary<uint, NPCTemplate> allItems = new Dictionary<uint, NPCTemplate>();
	
	/// <summary>
	/// IDs in the order their rows were first read, without duplicates; this is what GetNPCs hands
	/// out.
	/// </summary>
	private List<uint> npcIds = new List<uint>();
	
	public NPCConfig(string name)
		: base(name)
	{
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		return false;
	}
	
	public NPCTemplate GetNPCById(uint id)
	{
		GetAllData();
		if (!allItems.ContainsKey(id)) {
			// A missing ID is logged as an error before null is returned.
			Debug.LogError(configName + " not found! ID: " + id);
			return null;
		}
		return allItems[id];
	}
	
	public List<uint> GetNPCs()
	{
		if (allItems.Count == 0)
		{
            GetAllData();
		}
		// Returns the cached list itself, so changes made by a caller show up in later calls.
		return npcIds;
	}
	
	private void GetAllData()
	{
		if (allItems.Count > 0) {
			return;
		}
		SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
		if (reader == null) {
			Debug.LogError (configName + " not found!");
			return;
		}
		if (!reader.HasRows) {
			Debug.LogError (configName + " not found!");
			return;
		}
		try {
			while (reader.Read()) {
				InitColumnNameToIndexDict(reader);
				NPCTemplate temp = new NPCTemplate();
				temp.id = UInt32.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                // Only the first row with a given ID adds to npcIds, while a later row with the
                // same ID still overwrites its entry in allItems.
                if (!npcIds.Contains(temp.id))
                {
                    npcIds.Add(temp.id);
                }
				temp.npcType = UInt32.Parse(reader.GetString(columnNameToIndexDict["NPC类型"]));
				temp.showResourceName = reader.GetString(columnNameToIndexDict["形象资源名"]);
				temp.openPanelId = UInt32.Parse(reader.GetString(columnNameToIndexDict["打开面板"]));
                temp.iconSpriteName = reader.GetString(columnNameToIndexDict["iconSpriteName"]);
				temp.showName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["名称"]));
                temp.unlockLevel = UInt32.Parse(reader.GetString(columnNameToIndexDict["解锁等级"]));
                temp.unlockDungeonId = UInt32.Parse(reader.GetString(columnNameToIndexDict["解锁dungeonId"]));
				string soundNames = reader.GetString(columnNameToIndexDict["音效"]);
				// The sound cell must be a JSON array; for example ["a","b"] adds "a" and "b",
				// each element stored through ToString.
				ArrayList array = MiniJSON.jsonDecode(soundNames) as ArrayList;
				for (int i = 0; i < array.Count; i++) {
					temp.soundResourceNameList.Add(array[i].ToString());
				}
				// Any nonzero value means flipped, 0 means not flipped.
				temp.flip = UInt32.Parse(reader.GetString(columnNameToIndexDict["翻转"])) == 0?false:true;
				array = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["坐标"])) as ArrayList;
				// Example: a coordinate cell of [12.5, -3] gives mapPos (12.5, -3).
				temp.mapPos = new Vector2(float.Parse(array[0].ToString()), float.Parse(array[1].ToString()));
				temp.tipText = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["提示文本"]));
				temp.npcImage = UInt32.Parse(reader.GetString(columnNameToIndexDict["提示形象"]));
				allItems[temp.id] = temp;
			}
			reader.Close();
		}
		catch(Exception ex) {
			Debug.LogError(configName + " not found! Exception: " + ex.ToString());
			return;
		}
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		// Built once per instance from the first reader and reused for every later row and later
		// load.
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("NPC类型", reader.GetOrdinal(Utility.Base64Encode("NPC类型")));
			columnNameToIndexDict.Add("形象资源名", reader.GetOrdinal(Utility.Base64Encode("形象资源名")));
			columnNameToIndexDict.Add("打开面板", reader.GetOrdinal(Utility.Base64Encode("打开面板")));
            columnNameToIndexDict.Add("iconSpriteName", reader.GetOrdinal(Utility.Base64Encode("iconSpriteName")));
			columnNameToIndexDict.Add("名称", reader.GetOrdinal(Utility.Base64Encode("名称")));
            columnNameToIndexDict.Add("解锁等级", reader.GetOrdinal(Utility.Base64Encode("解锁等级")));
            columnNameToIndexDict.Add("解锁dungeonId", reader.GetOrdinal(Utility.Base64Encode("解锁dungeonId")));
			columnNameToIndexDict.Add("音效", reader.GetOrdinal(Utility.Base64Encode("音效")));
			columnNameToIndexDict.Add("翻转", reader.GetOrdinal(Utility.Base64Encode("翻转")));
			columnNameToIndexDict.Add("坐标", reader.GetOrdinal(Utility.Base64Encode("坐标")));
			columnNameToIndexDict.Add("提示文本", reader.GetOrdinal(Utility.Base64Encode("提示文本")));
			columnNameToIndexDict.Add("提示形象", reader.GetOrdinal(Utility.Base64Encode("提示形象")));
		}
	}
}

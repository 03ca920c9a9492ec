/*
 * Loads the multi-warrior karma table from the SQLite database on first use and serves it from
 * memory. Both public lookups call GetAllData, which returns at once while allItems already holds
 * rows. While reading rows it fills allItems by karma ID and also builds a reverse index from each
 * warrior ID to the karma IDs that list it.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class MultiWarriorKarmaConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Karma templates keyed by ID; a non-empty map is what marks the table as loaded.
	/// </summary>
	private Dictionary<uint, MultiWarriorKarmaTemplate> allItems = new Dictionary<uint, MultiWarriorKarmaTemplate>();
	
	private Dictionary<uint, List<uint>> warriorId2MultiWarriorKarma = new Dictionary<uint, List<uint>>();
	
	public MultiWarriorKarmaConfig(string name)
		: base(name)
	{
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}
	
	public MultiWarriorKarmaTemplate GetMultiWarriorKarmaById(uint id)
	{
		GetAllData();

		if (!allItems.ContainsKey(id)) {
			return null;
		}
		return allItems[id];
	}
	
	public List<uint> GetMultiWarriorKarmaIdByWarriorTemplateId(uint id)
	{
        GetAllData();
		// The cached list itself is returned, not a copy, so a caller editing it changes the
		// index.
		if(warriorId2MultiWarriorKarma.ContainsKey(id))
			return warriorId2MultiWarriorKarma[id];
		return null;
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
				// Called for every row, but the column map is only built on the first one.
				InitColumnNameToIndexDict(reader);
				MultiWarriorKarmaTemplate temp = new MultiWarriorKarmaTemplate();
				temp.Id = UInt32.Parse(reader.GetString(columnNameToIndexDict["ID"]));
				temp.warriors = new List<uint> ();
				
				// Reads the ten numbered warrior columns; 0 marks an empty slot. Example: row ID 5
				// with warriors 101, 0, 102 gives warriors [101, 102] and index entries 101→[5],
				// 102→[5].
				for (int i = 1; i <= 10; i++)
				{
					uint warriorId = UInt32.Parse(reader.GetString(columnNameToIndexDict["侠客" + i]));
					if (warriorId != 0)
					{
						temp.warriors.Add(warriorId);

						List<uint> multiWarriorKarmaIds = new List<uint>();
						if(warriorId2MultiWarriorKarma.ContainsKey(warriorId))
						{
							multiWarriorKarmaIds = warriorId2MultiWarriorKarma[warriorId];
						}
						else
						{
							// The new list is stored in the map before the add below, so the add
							// lands in the map's list in both branches.
							warriorId2MultiWarriorKarma[warriorId] = multiWarriorKarmaIds;
						}
						// Stops one karma being listed twice when a row names the same warrior in
						// two slots.
						if(!multiWarriorKarmaIds.Contains(temp.Id))
							multiWarriorKarmaIds.Add(temp.Id);
					}
				}

				temp.effectType = UInt32.Parse(reader.GetString(columnNameToIndexDict["效果属性类型"]));
				temp.effectValue = UInt32.Parse(reader.GetString(columnNameToIndexDict["效果属性值"]));
				temp.karmaName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["缘分名称"]));
				allItems[temp.Id] = temp;
			}
			reader.Close();
		}
		catch(Exception ex)
		{
			Debug.LogError(configName + " not found!. Exception: " + ex.ToString());
			return;
		}
	}
	
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			// Table column names are stored Base64-encoded, so each readable name is encoded
			// before GetOrdinal, while the map keys stay readable.
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			for (int i = 1; i <= 10; i++)
			{
				columnNameToIndexDict.Add("侠客" + i, reader.GetOrdinal(Utility.Base64Encode("侠客" + i)));
			}
			columnNameToIndexDict.Add("效果属性类型", reader.GetOrdinal(Utility.Base64Encode("效果属性类型")));
			columnNameToIndexDict.Add("效果属性值", reader.GetOrdinal(Utility.Base64Encode("效果属性值")));
			columnNameToIndexDict.Add("缘分名称", reader.GetOrdinal(Utility.Base64Encode("缘分名称")));
		}
	}
}

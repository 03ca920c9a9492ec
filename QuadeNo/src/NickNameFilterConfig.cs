/*
 * Holds the distinct filter strings for nicknames, taken either from config text or from the
 * SQLite table. GetAllFilterStrs queries the table only while the list is empty, so text loaded
 * first is used instead of the database.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class NickNameFilterConfig : QuadeNo.QuadeNoConfigBase
{
	private List<string> m_Items = new List<string>();
	
	public NickNameFilterConfig(string name)
		: base(name)
	{
		tableIndex = "文本";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}
		m_Items.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			string value = config.GetString(i, "文本");
			// Keeps the first occurrence only; List.Contains makes this a linear scan per row.
			if (!m_Items.Contains(value))
			{
				m_Items.Add(value);
			}
		}
		return true;
	}
	
	public List<string> GetAllFilterStrs()
	{
		GetAllDBData();
		
		// Returns the internal list itself rather than a copy.
		return m_Items;
	}
	
	private void GetAllDBData()
	{
		// An empty table or a failed query leaves the list empty, so the next call queries again.
		if (m_Items.Count == 0)
		{			
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
			if (reader == null) 
			{
				Debug.LogError (configName + " not found!");
				return;
			}
			if (!reader.HasRows) 
			{
				Debug.LogError (configName + " not found!");
				return;
			}
			try {
				while (reader.Read()) {
					InitColumnNameToIndexDict(reader);
					string value = reader.GetString(columnNameToIndexDict["文本"]);
					if (!m_Items.Contains(value))
					{
						m_Items.Add(value);
					}
				}
				reader.Close();
			}
			catch(Exception ex) 
			{
				Debug.LogError(configName + " not found! Exception: " + ex.ToString());
				return;
			}
		}
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("文本", reader.GetOrdinal(Utility.Base64Encode("文本")));
		}
	}
}

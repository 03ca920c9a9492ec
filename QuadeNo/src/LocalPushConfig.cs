/*
 * Loads every local push entry from the SQLite table named by this config on first request and
 * keeps them in a list for later calls. GetAllLocalPush triggers GetAllDBData, which reads each
 * row and uses InitColumnNameToIndexDict once to map plain column names to the ordinals of their
 * Base64-encoded columns.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using QuadeNo;
using Mono.Data.Sqlite;

/// <summary>
/// 本地推送读表
/// </summary>
public class LocalPushConfig : QuadeNoConfigBase
{
	/// <summary>
	/// Cache filled by GetAllDBData; an empty list counts as not loaded, so a table that yields no
	/// rows is queried again on every call.
	/// </summary>
	private List<LocalPushBase> allItems = new List<LocalPushBase>();
	public LocalPushConfig(string name) : base(name)
	{
		tableIndex = "ID";
	}

	/// <summary>
	/// Entries come only from the database, so text input is ignored.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		return false;
	}

	public List<LocalPushBase> GetAllLocalPush()
	{
		if(allItems.Count == 0) {
			GetAllDBData();
		}
		return allItems;
	}

	#region private function

	private void GetAllDBData()
	{
		if(allItems.Count == 0) {
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
			
			if (reader == null){
				Debug.LogError(configName + " not found!");
				return;
			}
			if (reader.HasRows == false){
				Debug.LogError(configName + " not found!");
				return;
			}
			// Every value is read as text and run through int.Parse; a bad value throws, is logged
			// here, and leaves the rows added before it in allItems.
			try {
				while(reader.Read()) {
					InitColumnNameToIndexDict(reader);
					
					LocalPushBase item = new LocalPushBase();
					
					item.id = int.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					item.m_hour = int.Parse(reader.GetString(columnNameToIndexDict["时"]));
					item.m_minute = int.Parse(reader.GetString(columnNameToIndexDict["分"]));
					item.stringId = reader.GetString(columnNameToIndexDict["推送内容"]);
					item.pushTimes = int.Parse(reader.GetString(columnNameToIndexDict["推送次数"]));
					item.interval = int.Parse(reader.GetString(columnNameToIndexDict["间隔天数"]));
					item.week = int.Parse(reader.GetString(columnNameToIndexDict["开始星期数"]));
					item.state = int.Parse(reader.GetString(columnNameToIndexDict["开启状态"]));
					item.lvLimit = int.Parse(reader.GetString(columnNameToIndexDict["等级限制"]));
					
					allItems.Add(item);
				}
				reader.Close();
			}
			catch(Exception exception) {
				Debug.LogError(configName + " not found! Exception: " + exception.ToString());
			}
		}
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		// The map is built from the first row read and kept for later loads, so the ordinals must
		// stay valid for every row.
		if (null == columnNameToIndexDict) {
			columnNameToIndexDict = new Dictionary<string, int>();

			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
			columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
			columnNameToIndexDict.Add("推送内容", reader.GetOrdinal(Utility.Base64Encode("推送内容")));
			columnNameToIndexDict.Add("推送次数", reader.GetOrdinal(Utility.Base64Encode("推送次数")));
			columnNameToIndexDict.Add("间隔天数", reader.GetOrdinal(Utility.Base64Encode("间隔天数")));
			columnNameToIndexDict.Add("开始星期数", reader.GetOrdinal(Utility.Base64Encode("开始星期数")));
			columnNameToIndexDict.Add("开启状态", reader.GetOrdinal(Utility.Base64Encode("开启状态")));
			columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
		}
	}

	#endregion
}

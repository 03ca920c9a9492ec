/*
 * Looks up sign-in reward rows by ID, each holding four unsigned values, and loads them lazily
 * from the SQLite database into a per-instance cache. Text loading does nothing and reports
 * success, so every row comes from the database on first request.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;

[System.Serializable]
public class SignInRewardTemplate
{
	public SignInRewardTemplate() {}
	public uint m_ID;
	public uint m_CD;
	public uint m_Coin;
	public uint m_LootId;
}

public class SignInRewardConfig : QuadeNo.QuadeNoConfigBase
{
	public SignInRewardConfig(string name) : base(name) {}

	public override bool LoadConfigFromText(string text){ return true;}

	/// <summary>
	/// There is no ID 0 check here, so 0 is queried like any other ID. Any failure logs and returns
	/// null without caching anything.
	/// </summary>
	public SignInRewardTemplate GetSignInRewardTemplateByIndex(uint id)
	{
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
					SignInRewardTemplate t = new SignInRewardTemplate();
					t.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					// Each of the four cells must hold an unsigned integer. A blank or negative
					// cell throws, and the catch below returns null.
					t.m_CD = uint.Parse(reader.GetString(columnNameToIndexDict["cd"]));
					t.m_Coin = uint.Parse(reader.GetString(columnNameToIndexDict["coin"]));
                    t.m_LootId = uint.Parse(reader.GetString(columnNameToIndexDict["lootid"]));
					allItems[t.m_ID] = t;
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
	/// The ordinal map is built from the first reader only and reused for later rows of the same
	/// table.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();

			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("cd", reader.GetOrdinal(Utility.Base64Encode("cd")));
			columnNameToIndexDict.Add("coin", reader.GetOrdinal(Utility.Base64Encode("coin")));
			columnNameToIndexDict.Add("lootid", reader.GetOrdinal(Utility.Base64Encode("lootid")));
		}
	}

	private Dictionary<uint, SignInRewardTemplate> allItems = new Dictionary<uint, SignInRewardTemplate>();
}

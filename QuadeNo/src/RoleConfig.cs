/*
 * Loads role records either all at once from text or one database row at a time, and caches each
 * as a RoleBase keyed by ID. GetRoleById and GetRoleIdByJob2Gender check their caches first. On a
 * miss they query the SQLite table named by configName, build the shared column-ordinal map from
 * that first reader, then let InsertData parse the row into both caches. Text loading fills only
 * allItems, so the job-and-gender map is filled only by database lookups.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;

public class RoleConfig : QuadeNo.QuadeNoConfigBase
{
	public RoleConfig(string name) : base(name)
	{
		// tableIndex names the key column that GetRoleById encodes into its WHERE clause.
		tableIndex = "ID";
	}

	/// <summary>
	/// Rebuilds allItems from text parsed by FxConfig, and returns false on a parse failure with
	/// the cache already emptied. Numeric cells go through uint.Parse, so a blank or non-numeric
	/// cell throws out of this method. A repeated ID throws ArgumentException from Add and leaves
	/// the rows read so far in place.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();

		allItems.Clear();
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}

		allItems.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			RoleBase t = new RoleBase();
			t.m_ID = uint.Parse(config.GetString(i, "ID"));
			t.m_Job = uint.Parse(config.GetString(i, "职业"));
			t.m_EquipId = uint.Parse(config.GetString(i, "装备ID"));
			t.m_Gender = uint.Parse(config.GetString(i, "性别"));
			t.level = uint.Parse(config.GetString(i, "级别"));
			t.m_AtlasPath = config.GetString(i, "AtlasPath");
			t.roleInfoAtlasPath = config.GetString(i, "个人信息AtlasPath");
			t.roleInfoSpriteName = config.GetString(i, "个人信息SpriteName");
			t.cardDevelopAtlasPath = config.GetString(i, "侠客卡和培养Atlas");
			t.cardDevelopSpriteName = config.GetString(i, "侠客卡和培养SpriteName");
			t.friendAtlasPath = config.GetString(i, "交友AtlasName");
			t.friendSpriteName = config.GetString(i, "交友SpriteName");
			t.chooseRoleAtlasPath = config.GetString(i, "选择角色Atlas");
			t.chooseRoleSpriteName = config.GetString(i, "选择角色SpriteName");
			t.challengeAtlasPath = config.GetString(i, "挑战Atlas");
			t.challengeSpriteName = config.GetString(i, "挑战SpriteName");
			t.iconAtlasPath = config.GetString(i, "头像Atlas");
			t.iconSpriteName = config.GetString(i, "头像SpriteName");
			t.talkAtlasPath = config.GetString(i, "对话Atlas");
			t.talkSpriteName = config.GetString(i, "对话SpriteName");
			t.rolePrefabPath = config.GetString(i, "PrefabPath");
			allItems.Add(t.m_ID, t);
		}

		return true;
	}

	/// <summary>
	/// Returns the cached role or loads its single row on demand. ID 0 is rejected and logged
	/// without touching the database. A failed query, an empty result or a parse exception yields
	/// null and caches nothing, so a later call for the same ID queries again.
	/// </summary>
	public RoleBase GetRoleById(uint id)
	{
		if (id == 0)
		{
			Debug.LogError(configName + " not found! ID: " + id);
			return null;
		}
		if (!allItems.ContainsKey(id))
		{
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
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
					// InsertData can only index the reader once the column ordinals are known, so
					// this call runs first; it builds the map only on the first call.
					InitColumnNameToIndexDict(reader);
					InsertData(reader);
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
	/// Returns the ID of a role row with this job and gender, or 0 when any argument is 0 or no row
	/// is found; level is used only in that zero check. On a miss the query matches the job and
	/// gender columns. The first row read is inserted, which also stores its ID under the key.
	/// </summary>
	public uint GetRoleIdByJob2Gender(uint jobId, uint gender, uint level)
	{
		if (jobId == 0 || gender == 0 || level == 0)
		{
			return 0;
		}
		// The key joins the two enum names, so job 2 and gender 1 give the text of (ERoleJob)2
		// followed by that of (ERoleGender)1. A value with no enum member contributes its digits
		// instead.
		string key = string.Empty + (data.ERoleJob)jobId + (data.ERoleGender)gender;
		if (!JobGender2RoleTemplate.ContainsKey(key))
		{
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" AND `{3}` = \"{4}\"",
				configName, Utility.Base64Encode("职业"), jobId, Utility.Base64Encode("性别"), gender));
			if (reader == null)
			{
				Debug.LogError(configName + " not found! job: " + jobId + ", gender: " + gender);
				return 0;
			}

			if (!reader.HasRows)
			{
				Debug.LogError(configName + " not found! job: " + jobId + ", gender: " + gender);
				reader.Close();
				return 0;
			}
			try
			{
				if (reader.Read())
				{
					InitColumnNameToIndexDict(reader);
					InsertData(reader);
				}
				reader.Close();
			}
			catch (System.Exception e)
			{
				Debug.LogError(configName + " not found! job: " + jobId + ", gender: " + gender + ". Exception: " + e.ToString());
				return 0;
			}
		}
		return JobGender2RoleTemplate[key];
	}

	/// <summary>
	/// Parses one reader row into a RoleBase and writes it into both caches. It replaces any entry
	/// with the same ID or the same job-and-gender key, so the most recently loaded role owns that
	/// key. Only the prefab path is passed through Utility.GetStringFromUnicode.
	/// </summary>
	private void InsertData(SqliteDataReader reader)
	{
		RoleBase t = new RoleBase();
		t.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
		t.m_Job = uint.Parse(reader.GetString(columnNameToIndexDict["职业"]));
		t.m_EquipId = uint.Parse(reader.GetString(columnNameToIndexDict["装备ID"]));
		t.m_Gender = uint.Parse(reader.GetString(columnNameToIndexDict["性别"]));
		t.level = uint.Parse(reader.GetString(columnNameToIndexDict["级别"]));
		t.m_AtlasPath = reader.GetString(columnNameToIndexDict["AtlasPath"]);
		t.roleInfoAtlasPath = reader.GetString(columnNameToIndexDict["个人信息AtlasPath"]);
		t.roleInfoSpriteName = reader.GetString(columnNameToIndexDict["个人信息SpriteName"]);
		t.cardDevelopAtlasPath = reader.GetString(columnNameToIndexDict["侠客卡和培养Atlas"]);
		t.cardDevelopSpriteName = reader.GetString(columnNameToIndexDict["侠客卡和培养SpriteName"]);
		t.friendAtlasPath = reader.GetString(columnNameToIndexDict["交友AtlasName"]);
		t.friendSpriteName = reader.GetString(columnNameToIndexDict["交友SpriteName"]);
		t.chooseRoleAtlasPath = reader.GetString(columnNameToIndexDict["选择角色Atlas"]);
		t.chooseRoleSpriteName = reader.GetString(columnNameToIndexDict["选择角色SpriteName"]);
		t.challengeAtlasPath = reader.GetString(columnNameToIndexDict["挑战Atlas"]);
		t.challengeSpriteName = reader.GetString(columnNameToIndexDict["挑战SpriteName"]);
		t.iconAtlasPath = reader.GetString(columnNameToIndexDict["头像Atlas"]);
		t.iconSpriteName = reader.GetString(columnNameToIndexDict["头像SpriteName"]);
		t.talkAtlasPath = reader.GetString(columnNameToIndexDict["对话Atlas"]);
		t.talkSpriteName = reader.GetString(columnNameToIndexDict["对话SpriteName"]);
		t.rolePrefabPath = Utility.GetStringFromUnicode(reader.GetString(columnNameToIndexDict["PrefabPath"]));

		allItems[t.m_ID] = t;

		string key = string.Empty + (data.ERoleJob)t.m_Job + (data.ERoleGender)t.m_Gender;
		JobGender2RoleTemplate[key] = t.m_ID;
	}

	/// <summary>
	/// Builds the map once per config instance from whichever reader arrives first. Later queries
	/// reuse these ordinals, which works because every query selects all columns of the same table.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("职业", reader.GetOrdinal(Utility.Base64Encode("职业")));
			columnNameToIndexDict.Add("装备ID", reader.GetOrdinal(Utility.Base64Encode("装备ID")));
			columnNameToIndexDict.Add("性别", reader.GetOrdinal(Utility.Base64Encode("性别")));
			columnNameToIndexDict.Add("级别", reader.GetOrdinal(Utility.Base64Encode("级别")));
			columnNameToIndexDict.Add("AtlasPath", reader.GetOrdinal(Utility.Base64Encode("AtlasPath")));
			columnNameToIndexDict.Add("个人信息AtlasPath", reader.GetOrdinal(Utility.Base64Encode("个人信息AtlasPath")));
			columnNameToIndexDict.Add("个人信息SpriteName", reader.GetOrdinal(Utility.Base64Encode("个人信息SpriteName")));
			columnNameToIndexDict.Add("侠客卡和培养Atlas", reader.GetOrdinal(Utility.Base64Encode("侠客卡和培养Atlas")));
			columnNameToIndexDict.Add("侠客卡和培养SpriteName", reader.GetOrdinal(Utility.Base64Encode("侠客卡和培养SpriteName")));
			columnNameToIndexDict.Add("交友AtlasName", reader.GetOrdinal(Utility.Base64Encode("交友AtlasName")));
			columnNameToIndexDict.Add("交友SpriteName", reader.GetOrdinal(Utility.Base64Encode("交友SpriteName")));
			columnNameToIndexDict.Add("选择角色Atlas", reader.GetOrdinal(Utility.Base64Encode("选择角色Atlas")));
			columnNameToIndexDict.Add("选择角色SpriteName", reader.GetOrdinal(Utility.Base64Encode("选择角色SpriteName")));
			columnNameToIndexDict.Add("挑战Atlas", reader.GetOrdinal(Utility.Base64Encode("挑战Atlas")));
			columnNameToIndexDict.Add("挑战SpriteName", reader.GetOrdinal(Utility.Base64Encode("挑战SpriteName")));
			columnNameToIndexDict.Add("头像Atlas", reader.GetOrdinal(Utility.Base64Encode("头像Atlas")));
			columnNameToIndexDict.Add("头像SpriteName", reader.GetOrdinal(Utility.Base64Encode("头像SpriteName")));
			columnNameToIndexDict.Add("对话Atlas", reader.GetOrdinal(Utility.Base64Encode("对话Atlas")));
			columnNameToIndexDict.Add("对话SpriteName", reader.GetOrdinal(Utility.Base64Encode("对话SpriteName")));
			columnNameToIndexDict.Add("PrefabPath", reader.GetOrdinal(Utility.Base64Encode("PrefabPath")));
		}
	}

	/// <summary>
	/// Role cache keyed by role ID, written by text loading and by InsertData.
	/// </summary>
	private Dictionary<uint, RoleBase> allItems = new Dictionary<uint, RoleBase>();
	/// <summary>
	/// Maps a job-and-gender key to a role ID; only InsertData writes it.
	/// </summary>
	private Dictionary<string, uint> JobGender2RoleTemplate = new Dictionary<string,uint>();
}

/*
 * Builds random character names from a name table. LoadConfigFromText sorts text rows into one
 * list of first parts and male and female lists of second parts by ID range and gender value.
 * GetRandomName queries the SQLite table instead: it caches one row count per gender, picks one
 * random gender-0 row and, for gender 1 or 2, one random row of that gender, and joins their
 * values.
 */
using System;
using System.Collections;
using Mono.Data.Sqlite;
using QuadeNo;
using UnityEngine;

public class NameConfig : QuadeNo.QuadeNoConfigBase
{
	private int firstNameLineCount = 0;
	private int maleNameLineCount = 0;
	private int femaleNameLineCount = 0;
	private ArrayList firstName = new ArrayList();
	private ArrayList maleName = new ArrayList();
	private ArrayList femaleName = new ArrayList();
	/// <summary>
	/// Divisor that splits IDs into ranges: 10000 to 19999 give 1, 20000 to 29999 give 2.
	/// </summary>
	private uint name = 10000u;

	public NameConfig(string name)
		: base(name)
	{

	}
	
	public override bool LoadConfigFromText(string text)
	{
		FxConfig config = new FxConfig();
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}
		firstName.Clear();
		maleName.Clear();
		femaleName.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			uint id = uint.Parse(config.GetString(i, "ID"));
			uint gender = uint.Parse(config.GetString(i, "性别"));
			// Example: ID 10023 / 10000 = 1, so a gender-0 row goes to firstName; ID 20417 / 10000
			// = 2, so the row goes to maleName or femaleName for gender 1 or 2. Any other
			// combination is dropped.
			if (id / name == 1u)
			{
				if (gender == 0u)
				{
					firstName.Add(LanguageManager.Instance.GetTextById(config.GetString(i, "value")));
				}
			}
			if (id / name == 2u)
			{
				if (gender == 1u)
				{
					maleName.Add(LanguageManager.Instance.GetTextById(config.GetString(i, "value")));
				}
				if (gender == 2u)
				{
					femaleName.Add(LanguageManager.Instance.GetTextById(config.GetString(i, "value")));
				}
			}
		}
		return true;
	}

	public string GetRandomName(uint gender)
	{
		// Gender 0 returns an empty name without touching the database.
		if (gender == 0u)
		{
			return string.Empty;
		}
		SqliteDataReader reader = null;
		// Each count is fetched once; a count that stays 0, from no rows or a failed query, is
		// queried again on the next call.
		if (firstNameLineCount == 0)
		{
			reader = ServerData.Instance.DB.Command(string.Format("SELECT count(*) FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("性别"), 0u));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read())
				{
					firstNameLineCount = reader.GetInt32(0);
				}
				reader.Close();
			}
		}
		if (maleNameLineCount == 0)
		{
			reader = ServerData.Instance.DB.Command(string.Format("SELECT count(*) FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("性别"), 1u));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read())
				{
					maleNameLineCount = reader.GetInt32(0);
				}
				reader.Close();
			}
		}
		if (femaleNameLineCount == 0)
		{
			reader = ServerData.Instance.DB.Command(string.Format("SELECT count(*) FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("性别"), 2u));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read())
				{
					femaleNameLineCount = reader.GetInt32(0);
				}
				reader.Close();
			}
		}
		string firstNameStr = string.Empty;
		// Integer Random.Range excludes its upper bound, so the offset is 0 to count-1, and LIMIT
		// offset, 1 returns just that row. With a count of 0 the offset is 0.
		int lineIndex = UnityEngine.Random.Range(0, firstNameLineCount);
		reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" LIMIT {3}, 1", configName, Utility.Base64Encode("性别"), 0u, lineIndex));
		if (reader != null && reader.HasRows)
		{
			if (reader.Read()) 
			{
				firstNameStr =  reader.GetString(reader.GetOrdinal(Utility.Base64Encode("value")));
			}
			reader.Close();
		}
		string lastNameStr = string.Empty;
		if (gender == 2u)
		{
			lineIndex = UnityEngine.Random.Range(0, femaleNameLineCount);
			reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" LIMIT {3}, 1", configName, Utility.Base64Encode("性别"), 2u, lineIndex));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read()) 
				{
					lastNameStr =  reader.GetString(reader.GetOrdinal(Utility.Base64Encode("value")));
				}
				reader.Close();
			}
		}
		else if (gender == 1u)
		{
			lineIndex = UnityEngine.Random.Range(0, maleNameLineCount);
			reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" LIMIT {3}, 1", configName, Utility.Base64Encode("性别"), 1u, lineIndex));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read()) 
				{
					lastNameStr =  reader.GetString(reader.GetOrdinal(Utility.Base64Encode("value")));
				}
				reader.Close();
			}
		}

		// The gender-0 value comes first; either part stays empty when its query finds no row, and
		// a gender above 2 yields only the first part.
		return firstNameStr + lastNameStr;
	}
}

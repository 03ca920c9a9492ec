/*
 * Supplies a random prompt text. GetPromptInfo caches the table's row count on first use, picks a
 * random offset below it and reads that single row, then passes its stored prompt value through
 * Utility.GetStringFromUnicode and LanguageManager to get display text.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;
using UnityEngine;

public class PromptInfo
{
	public uint promptID;
	public string promptStr;
}

public class PromptConfig : QuadeNo.QuadeNoConfigBase
{
	private int promptCount = 0;
	private List<PromptInfo> promptInfoList = new List<PromptInfo>();

	public PromptConfig(string name)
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
		promptInfoList.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			PromptInfo pInfo = new PromptInfo();
			pInfo.promptID = uint.Parse(config.GetString(i, "ID"));
			pInfo.promptStr = LanguageManager.Instance.GetTextById(config.GetString(i, "提示内容"));
			promptInfoList.Add(pInfo);
		}
		return true;
	}

	public string GetPromptInfo()
	{
		SqliteDataReader reader = null;
		// The count is queried again on each call while it is still 0.
		if (promptCount == 0)
		{
			reader = ServerData.Instance.DB.Command(string.Format("SELECT count(*) FROM {0}", configName));
			if (reader != null && reader.HasRows)
			{
				if (reader.Read())
				{
					promptCount = reader.GetInt32(0);
				}
				reader.Close();
			}
		}

		// The offset runs 0 to promptCount-1 because integer Random.Range excludes its maximum.
		int lineIndex = UnityEngine.Random.Range(0, promptCount); 
		reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} LIMIT {1}, 1", configName, lineIndex));
		if (reader != null && reader.HasRows)
		{
			if (reader.Read()) 
			{
				string info = reader.GetString(reader.GetOrdinal(Utility.Base64Encode("提示内容")));
				reader.Close();
				return LanguageManager.Instance.GetTextById(Utility.GetStringFromUnicode(info));
			}
			reader.Close();
		}
		// Reached when no row comes back at that offset or the query fails.
		return string.Empty;
	}
}

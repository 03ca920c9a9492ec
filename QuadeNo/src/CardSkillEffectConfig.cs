/*
 * Maps skill effect IDs to prefab paths. The map is filled either all at once from FxConfig text
 * or one row at a time from the SQLite database on a lookup miss. Both paths share one Hashtable
 * keyed by the boxed uint ID.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Collections;
using System;
using Mono.Data.Sqlite;

[Serializable]
public class CardSkillEffectBase
{
    /// <summary>
    /// ID
    /// </summary>
    public uint m_ID;
    
    /// <summary>
    /// 特效路径
    /// </summary>
    public string m_PrefabPath;
}
public class CardSkillEffectConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Keys are boxed uint values, so a lookup with another integer type would not match.
    /// </summary>
    private Hashtable allItems = new Hashtable();

    public CardSkillEffectConfig(string name): base(name)
    {
		tableIndex = "ID";
    }

    /// <summary>
    /// Clears the cache before filling it. A repeated ID makes Hashtable.Add throw, which stops the
    /// load at that row.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        QuadeNo.FxConfig config = new QuadeNo.FxConfig();
        if (!config.LoadConfigFromText(text))
            return false;

        allItems.Clear();
        for (int i = 0; i < config.GetCount(); i++)
        {
            CardSkillEffectBase item = new CardSkillEffectBase();
            item.m_ID = uint.Parse(config.GetString(i, "ID"));
            // The path is stored as given, with no parsing.
            item.m_PrefabPath = config.GetString(i, "PrefabPath");
            allItems.Add(item.m_ID, item);
        }
        return true;
    }

    /// <summary>
    /// A hit returns the cached entry. A miss queries the row whose encoded ID column equals the
    /// given ID, and a missing row or a failed parse logs and returns null.
    /// </summary>
    public CardSkillEffectBase GetCardSkillEffectById(uint id)
    {
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader sqliteReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));

            if (sqliteReader == null)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            if (!sqliteReader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            try
            {
                if (sqliteReader.Read())
                {
                    InitColumnNameToIndexDict(sqliteReader);
                    CardSkillEffectBase item = new CardSkillEffectBase();
                    item.m_ID = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["ID"]));
                    item.m_PrefabPath = sqliteReader.GetString(columnNameToIndexDict["PrefabPath"]);
                    allItems.Add(item.m_ID, item);
                }
                sqliteReader.Close();

            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return null;
            }
        }
        return allItems[id] as CardSkillEffectBase;
    }

	/// <summary>
	/// Resolves the two ordinals once and keeps them for later rows and calls.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("PrefabPath", reader.GetOrdinal(Utility.Base64Encode("PrefabPath")));
        }
	}
}

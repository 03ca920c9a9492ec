/*
 * Loads the dialogue lines of one story entry from the SQLite table named by configName on first
 * request and caches them, split into opening and closing lists by the timing column value 1 or 2.
 * GetStroyTalkById checks the cache for the requested side, queries and fills it on a miss, then
 * returns the cached list, so a later call for the same id and side runs no query.
 * InitColumnNameToIndexDict maps readable column names to reader ordinals on the first row read,
 * and later rows reuse that map. LoadConfigFromText reads nothing and reports success.
 */
using UnityEngine;
using QuadeNo;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class StoryTalkConfig : QuadeNo.QuadeNoConfigBase
{
    // 开场对话
    public Dictionary<uint, List<StoryTalkTemplate>> allBeginTalks = new Dictionary<uint, List<StoryTalkTemplate>>();
    // 结束对话
    public Dictionary<uint, List<StoryTalkTemplate>> allEndTalks = new Dictionary<uint, List<StoryTalkTemplate>>();

    public StoryTalkConfig(string name) : base(name)
    {

    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns null for id 0, a null reader, an empty result or a parse exception, and otherwise
    /// the cached list for that side. Example: id 5 with isBegin false queries with timing 2 and
    /// stores its rows under allEndTalks[5], leaving allBeginTalks untouched.
    /// </summary>
    public List<StoryTalkTemplate> GetStroyTalkById(uint id, bool isBegin)
    {
        if (id == 0)
        {
            return null;
        }
        if ((isBegin && !allBeginTalks.ContainsKey(id)) || (!isBegin && !allEndTalks.ContainsKey(id)))
        {
            // Compared against the timing column in the WHERE clause, so one query fetches only
            // one side's rows.
            uint timing = isBegin ? (uint)1 : (uint)2;
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\" AND \"{3}\" = \"{4}\"", configName, Utility.Base64Encode("ID"), id, Utility.Base64Encode("出现时机"), timing));
            if (reader == null)
            {
                return null;
            }
            if (!reader.HasRows)
            {
                // The reader is released here because this early return skips the Close inside the
                // try block.
                reader.Close();
                return null;
            }
            try
            {
                while (reader.Read())
                {
                    // Runs for every row but builds the map once, so ordinals from the first query
                    // are reused for all later queries on this config.
                    InitColumnNameToIndexDict(reader);
                    StoryTalkTemplate template = new StoryTalkTemplate();
                    template.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    template.timing = uint.Parse(reader.GetString(columnNameToIndexDict["出现时机"]));
                    template.isHero = uint.Parse(reader.GetString(columnNameToIndexDict["是否主角"])) > 0 ? true : false;
                    template.atlasPath = reader.GetString(columnNameToIndexDict["头像路径"]);
                    template.spriteName = reader.GetString(columnNameToIndexDict["头像名称"]);
                    // The column holds a text id, which LanguageManager resolves to display text
                    // when the row is loaded.
                    template.text = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["文本"]));
                    if (isBegin)
                    {
                        if (!allBeginTalks.ContainsKey(id))
                        {
                            allBeginTalks[id] = new List<StoryTalkTemplate>();
                        }
                        allBeginTalks[id].Add(template);
                    }
                    else
                    {
                        if (!allEndTalks.ContainsKey(id))
                        {
                            allEndTalks[id] = new List<StoryTalkTemplate>();
                        }
                        allEndTalks[id].Add(template);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
                // Rows parsed before the exception stay in the cache under this id, so a later
                // call finds the key and returns them without querying.
                return null;
            }
        }
        // Rows are stored under the requested id rather than the parsed ID column, so this lookup
        // finds whatever the query added.
        return isBegin? allBeginTalks[id] : allEndTalks[id];
    }

    /// <summary>
    /// Keys are readable column names and values their ordinals, found through the Base64-encoded
    /// names the table uses as headers; the null check keeps it to one build per instance.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("出现时机", reader.GetOrdinal(Utility.Base64Encode("出现时机")));
            columnNameToIndexDict.Add("是否主角", reader.GetOrdinal(Utility.Base64Encode("是否主角")));
            columnNameToIndexDict.Add("头像路径", reader.GetOrdinal(Utility.Base64Encode("头像路径")));
            columnNameToIndexDict.Add("头像名称", reader.GetOrdinal(Utility.Base64Encode("头像名称")));
            columnNameToIndexDict.Add("文本", reader.GetOrdinal(Utility.Base64Encode("文本")));
        }
    }
}

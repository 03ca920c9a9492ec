/*
 * Maps icon index strings to replacement icon names read from the database. GetAllIcons loads the
 * whole table whenever the map is empty. GetNewIconName only reads the map and never queries, so
 * it returns an empty string for every index until GetAllIcons has loaded data.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;

public class IconUpdateTemplate
{
	public string iconIndex;
	public string iconNewName;
}

public class IconUpdateConfig : QuadeNoConfigBase
{
    /// <summary>
    /// The key is the 图片索引 column and the value is the 新图片名字 column. If an index repeats, the last
    /// row read wins.
    /// </summary>
    private Dictionary<string, string> allItems = new Dictionary<string, string>();

    public IconUpdateConfig(string name)
        : base(name)
    {
        tableIndex = "图片索引";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Expects the column map to be built already. LoadAllIcons calls InitColumnNameToIndexDict
    /// just before each call.
    /// </summary>
    private void InsertData(SqliteDataReader reader)
    {
        IconUpdateTemplate _templ = new IconUpdateTemplate()
        {
            iconIndex = reader.GetString(columnNameToIndexDict["图片索引"]),
            iconNewName = reader.GetString(columnNameToIndexDict["新图片名字"])
        };

        allItems[_templ.iconIndex] = _templ.iconNewName;
    }

    private void LoadAllIcons()
    {
        // Cleared first so that a reload does not keep entries from the previous read.
        allItems.Clear();

        SqliteDataReader _reader = ServerData.Instance.DB.Command(string.
                                                                Format("SELECT * FROM {0}",
                                                                    configName));

        if (_reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!_reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (_reader.Read())
            {
                // Builds the map on the first row only, then reuses it.
                InitColumnNameToIndexDict(_reader);

                InsertData(_reader);
            }

            _reader.Close();
        }
        catch (Exception e)
        {
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    public Dictionary<string, string> GetAllIcons()
    {
        // An empty table leaves the map empty, so every call queries again.
        if (allItems.Count <= 0)
        {
            LoadAllIcons();
        }

        return allItems;
    }

    public string GetNewIconName(string index)
    {
        if (allItems.ContainsKey(index))
            return allItems[index];

        // An empty string, not null, means there is no replacement or the icons are not loaded
        // yet.
        return string.Empty;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("图片索引", reader.GetOrdinal(Utility.Base64Encode("图片索引")));
            columnNameToIndexDict.Add("新图片名字", reader.GetOrdinal(Utility.Base64Encode("新图片名字")));
        }
    }
}

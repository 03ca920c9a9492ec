/*
 * Stores a help XML document as one text cell and parses it back into HelpTemplate entries.
 * CreateDBTableWithText rebuilds the table inside a transaction with a single content column that
 * holds the whole text. GetAllHelpConfig reads that cell once, passes it to LoadConfigFromText and
 * caches the sorted list. Within each top-level XML child, the first child element is the title
 * and every later one becomes a HelpInfo.
 */
using UnityEngine;
using System;
using QuadeNo;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Security;
using Mono.Xml;
using Mono.Data.Sqlite;

/// <summary>
/// One help section. path and title come from the path and subtitle attributes, and contentStr
/// comes from the element text.
/// </summary>
public class HelpInfo
{
    public string path;
    public string contentStr;
    public string title;

    public HelpInfo(string p, string cStr, string _title)
    {
        path = p;
        title = _title;
        contentStr = cStr;
    }
}

public class HelpTemplate
{
    public uint type;
    public string title;
    public List<HelpInfo> contentList = new List<HelpInfo>();

    public HelpTemplate()
    {

    }
}

public class HelpConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Null until the text is parsed. GetDataFromDB uses null, not emptiness, as the not-loaded
    /// marker, so a document with no entries still counts as loaded.
    /// </summary>
    List<HelpTemplate> helpList;

    public HelpConfig(string name) : base(name)
    {
    }


    public override bool LoadConfigFromText(string text)
    {
        SecurityParser _sp = new SecurityParser();
        _sp.LoadXml(text);
        SecurityElement _se = _sp.ToXml();


        helpList = new List<HelpTemplate>();
        // Each child of the root needs a numeric type attribute, because uint.Parse throws
        // otherwise.
        for (int i = 0; i < _se.Children.Count; i++)
        {
            SecurityElement _ele = _se.Children[i] as SecurityElement;
            HelpTemplate _ht = new HelpTemplate()
            {
                type = uint.Parse(_ele.Attribute("type"))
            };

            for (int j = 0; j < _ele.Children.Count; j++)
            {
                SecurityElement _child = _ele.Children[j] as SecurityElement;
                // Position decides the role: child 0 supplies only the title, and children from
                // index 1 on become content entries.
                if (j == 0)
                {
                    _ht.title = _child.Text;
                }

                if (j > 0)
                {
                    _ht.contentList.Add(new HelpInfo(_child.Attribute("path"), _child.Text, _child.Attribute("subtitle")));
                }
            }

            helpList.Add(_ht);
        }

        // Orders templates by type, descending. For types 1 and 3, the comparer returns 3 - 1 = 2
        // for (1, 3), so type 3 comes first.
        helpList.Sort(new System.Comparison<HelpTemplate>(SortHelpList));

        return true;
    }

    private int SortHelpList(HelpTemplate a, HelpTemplate b)
    {
        return (int)(b.type - a.type);
    }

    public override bool CreateDBTableWithText(DbAccess db, string text)
    {
        if (db == null)
        {
            Debug.LogError("DBAccess not found!");
            return false;
        }

        string[] _keys = { "content"};

        string[] _keyTypes = new string[_keys.Length];

        for (int i = 0; i < _keys.Length; i++)
        {
            _keyTypes[i] = "CHAR";
        }

        // Progress jumps from 0 to 1 because the whole text is written in a single insert.
        nowPercent = 0;

        // Drop, create and insert run between BEGIN and COMMIT so that they take effect together.
        db.Command("BEGIN");

        db.DropTable(configName);
        db.CreateTable(configName, _keys, _keyTypes);

        string[] _values = { text };
        // Doubles each single quote and wraps the text in quotes, so the XML can be inserted as an
        // SQL string literal. For example, it's becomes 'it''s'.
        _values[0] = "'" + _values[0].Replace("'", "''") + "'";
        SqliteDataReader _reader = db.InsertInto(configName, _values);
        _reader.Close();


        db.Command("COMMIT");

        nowPercent = 1;
        return true;
    }

    public List<HelpTemplate> GetAllHelpConfig()
    {
        GetDataFromDB();

        return helpList;
    }

    void GetDataFromDB()
    {
        if (helpList != null)
            return;

        SqliteDataReader _reader = ServerData.Instance.DB.Command(
                                                string.Format("SELECT * FROM {0}", configName));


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
            if (_reader.Read())
            {
                // Column 0 is the only column, the content column created by
                // CreateDBTableWithText.
                string _text = _reader.GetString(0);
                LoadConfigFromText(_text);
            }

            _reader.Close();
        }
        catch (Exception e)
        {
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }
}

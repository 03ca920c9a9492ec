/*
 * Stores an instruction XML document as one text cell and parses it into InstractionBase entries
 * keyed by type. CreateDBTableWithText rebuilds the table inside a transaction with a single
 * content column. GetInstractionInfoByType loads and parses that cell while the dictionary is
 * empty, then returns the entry for the type. It returns null when nothing was loaded or the type
 * is absent.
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
/// One sub-section, built from a child element's subtitle attribute and its text.
/// </summary>
public class InstractionInfo
{
    public string subTitle;
    public string content;

    public InstractionInfo(string title, string ct)
    {
        subTitle = title;
        content = ct;
    }
}

public class InstractionBase
{
    public uint type;
    public string title;
    public List<InstractionInfo> contentList = new List<InstractionInfo>();
}

public class InstractionConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by the type attribute. A later element with the same type replaces an earlier one.
    /// </summary>
    private Dictionary<uint, InstractionBase> allItems = new Dictionary<uint, InstractionBase>();

    public InstractionConfig(string name)
        : base(name)
    {
    }

    public override bool LoadConfigFromText(string text)
    {
        SecurityParser _sp = new SecurityParser();
        _sp.LoadXml(text);
        SecurityElement _se = _sp.ToXml();

        // Cleared so that reparsing replaces the entries instead of merging with them.
        allItems.Clear();

        for (int i = 0; i < _se.Children.Count; i++)
        {
            SecurityElement _ele = _se.Children[i] as SecurityElement;
            InstractionBase _ib = new InstractionBase()
            {
                type = uint.Parse(_ele.Attribute("type"))
            };

            for (int j = 0; j < _ele.Children.Count; j++)
            {
                SecurityElement _child = _ele.Children[j] as SecurityElement;
                // Child 0 supplies the title, and every later child becomes a content entry.
                if (j == 0)
                {
                    _ib.title = _child.Text;
                }
                else
                {
                    _ib.contentList.Add(new InstractionInfo(_child.Attribute("subtitle"), _child.Text));
                }
            }

            allItems[_ib.type] = _ib;
        }


        return true;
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

        nowPercent = 0;

        // Drop, create and insert run between BEGIN and COMMIT so that they take effect together.
        db.Command("BEGIN");

        db.DropTable(configName);
        db.CreateTable(configName, _keys, _keyTypes);

        string[] _values = { text };
        // Doubles single quotes and wraps the text in quotes so it can be inserted as an SQL
        // string literal.
        _values[0] = "'" + _values[0].Replace("'", "''") + "'";
        SqliteDataReader _reader = db.InsertInto(configName, _values);
        _reader.Close();


        db.Command("COMMIT");

        nowPercent = 1;
        return true;
    }

    public InstractionBase GetInstractionInfoByType(uint type)
    {
        if (allItems.Count == 0)
        {
            GetDataFromDB();
        }

        // Still empty after a load attempt means the table was missing or empty, or parsing
        // failed.
        if (allItems.Count == 0)
        {
            return null;
        }

        if (!allItems.ContainsKey(type))
        {
            return null;
        }

        return allItems[type];
    }

    void GetDataFromDB()
    {
        // This guard lets GetDataFromDB be called on its own without reloading data that is
        // already present.
        if (allItems.Count > 0)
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
                // Column 0 is the single content column created by CreateDBTableWithText.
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

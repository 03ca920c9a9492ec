/*
 * Stores one block of text as the single row of a one-column SQLite table named after the config,
 * and later reads it back into the language manager. CreateDBTableWithText rebuilds the table
 * inside one transaction and keeps the text in langText. AddTextToCurrentLanguage reads the first
 * row from the shared server database and passes its only column on. LoadConfigFromText does no
 * parsing and just reports success.
 */
using Mono.Data.Sqlite;
using System;
using UnityEngine;
using QuadeNo;

public class LangTextConfig : QuadeNoConfigBase
{
    private string langText;

    public LangTextConfig(string name)
        : base(name)
    {
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public override bool CreateDBTableWithText(DbAccess db, string text)
    {
        langText = text;

        if (db == null)
        {
            Debug.LogError("DBAccess not found!");
            return false;
        }

        string[] columnName = new string[1] 
        { 
            "content"
        };
        string[] columnType = new string[columnName.Length];
        for (int i = 0; i < columnName.Length; i++)
        {
            columnType[i] = "CHAR";
        }

        // nowPercent goes from 0 here to 1 after the commit.
        nowPercent = 0;
        string[] value = new string[1]
        {
            text
        };

        // Wraps the text as an SQL string literal and doubles any embedded single quote, so it's
        // becomes 'it''s'.
        value[0] = "'" + value[0].Replace("'", "''") + "'";
        // The drop, create and insert run between BEGIN and COMMIT, so the old table is replaced
        // in one transaction.
        db.Command("BEGIN");
        db.DropTable(configName);
        db.CreateTable(configName, columnName, columnType);
        SqliteDataReader dr = db.InsertInto(configName, value);

        //最后关闭reader对象  
        dr.Close();
        db.Command("COMMIT");
        nowPercent = 1;

        return true;
    }

    public void AddTextToCurrentLanguage()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(String.Format("SELECT * FROM {0}",
            configName));

        if (reader == null)
        {
            return;
        }
        if (!reader.HasRows)
        {
            return;
        }

        try
        {
            if (reader.Read())
            {
                // Column 0 is the single content column written by CreateDBTableWithText.
                langText = reader.GetString(0);
                LanguageManager.Instance.AddTextToCurrent(langText);
            }

            //最后关闭reader对象  
            reader.Close();
        }
        catch (Exception e)
        {
            return;
        }
    }
}

using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace QuadeNo
{
    /// <summary>
    /// Base of every config table. A table lives in server.db under configName; its columns are
    /// named by the Base64 of their plain names, and each cell is text. The table is made from
    /// tab-separated text whose first line holds the plain column names (the text FxConfig reads).
    /// </summary>
    public class QuadeNoConfigBase
    {
        /// <summary>
        /// Table name in server.db.
        /// </summary>
        protected string configName;

        /// <summary>
        /// Plain name of the key column.
        /// </summary>
        protected string tableIndex;

        /// <summary>
        /// Plain column name to ordinal, filled once by InitColumnNameToIndexDict from the first
        /// reader; null until then.
        /// </summary>
        protected Dictionary<string, int> columnNameToIndexDict;

        /// <summary>
        /// Progress of the last table write: 0 while writing, 1 when done.
        /// </summary>
        protected int nowPercent;

        public QuadeNoConfigBase(string name)
        {
            configName = name;
        }

        /// <summary>
        /// Loads the table from its text into memory. The base keeps nothing from text, so a table
        /// read only from the database answers false.
        /// </summary>
        public virtual bool LoadConfigFromText(string text)
        {
            return false;
        }

        protected virtual void InitColumnNameToIndexDict(SqliteDataReader reader)
        {
        }

        /// <summary>
        /// Replaces the table in one transaction: drop, create with the Base64 column names, insert
        /// every row of the text with its cells as text.
        /// </summary>
        public virtual bool CreateDBTableWithText(DbAccess db, string text)
        {
            if (db == null)
            {
                UnityEngine.Debug.LogError("DBAccess not found!");
                return false;
            }

            FxConfig config = new FxConfig();
            if (!config.LoadConfigFromText(text))
            {
                return false;
            }

            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] headers = lines[0].TrimStart('\uFEFF').Split('\t');
            string[] columnName = new string[headers.Length];
            string[] columnType = new string[headers.Length];
            for (int i = 0; i < headers.Length; i++)
            {
                columnName[i] = Utility.Base64Encode(headers[i].Trim());
                columnType[i] = "CHAR";
            }

            nowPercent = 0;
            Close(db.Command("BEGIN"));
            Close(db.DropTable(configName));
            Close(db.CreateTable(configName, columnName, columnType));
            for (int row = 0; row < config.GetCount(); row++)
            {
                string[] values = new string[headers.Length];
                for (int col = 0; col < headers.Length; col++)
                {
                    values[col] = config.GetString(row, col);
                }
                db.InsertRow(configName, values);
            }
            Close(db.Command("COMMIT"));
            nowPercent = 1;

            return true;
        }

        private static void Close(SqliteDataReader reader)
        {
            if (reader != null)
            {
                reader.Close();
            }
        }
    }
}

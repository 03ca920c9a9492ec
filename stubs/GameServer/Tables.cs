// Stand-in for the game's servers: the config tables the client ships (QuadeNo/Resources/
// configs), read as the client reads them: tab-separated text whose first line names the columns.
// The costs, rewards, limits and values the stand-in computes come from these rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LitJson;
using data;

namespace GameServerStandIn
{
    /// <summary>One row of a table: its cells by column name.</summary>
    class Row
    {
        readonly Dictionary<string, string> cells = new Dictionary<string, string>();

        public Row(string[] header, string[] values)
        {
            for (int i = 0; i < header.Length; ++i)
                cells[header[i]] = i < values.Length ? values[i].Trim() : string.Empty;
        }

        public string Text(string column)
        {
            string value;
            return cells.TryGetValue(column, out value) ? value : string.Empty;
        }

        /// <summary>A number cell (0 when empty).</summary>
        public uint this[string column]
        {
            get { string v = Text(column); return v.Length == 0 ? 0 : uint.Parse(v); }
        }

        public double Float(string column)
        {
            string v = Text(column);
            return v.Length == 0 ? 0 : double.Parse(v, CultureInfo.InvariantCulture);
        }

        /// <summary>A JSON list cell of numbers, e.g. [201] (none when empty).</summary>
        public List<uint> Numbers(string column)
        {
            List<uint> list = new List<uint>();
            string text = Text(column);
            JsonData json = text.Length == 0 ? null : JsonMapper.ToObject(text);
            for (int i = 0; json != null && json.IsArray && i < json.Count; ++i)
                list.Add((uint)(int)json[i]);
            return list;
        }

        /// <summary>A JSON list cell of number lists, e.g. [[5001,3]] (none when empty).</summary>
        public List<uint[]> Lists(string column)
        {
            List<uint[]> lists = new List<uint[]>();
            string text = Text(column);
            JsonData json = text.Length == 0 ? null : JsonMapper.ToObject(text);
            for (int i = 0; json != null && json.IsArray && i < json.Count; ++i)
            {
                uint[] list = new uint[json[i].Count];
                for (int j = 0; j < list.Length; ++j)
                    list[j] = (uint)(int)json[i][j];
                lists.Add(list);
            }
            return lists;
        }
    }

    static class Tables
    {
        static string dir;
        static readonly Dictionary<string, List<Row>> loaded = new Dictionary<string, List<Row>>();
        static readonly Dictionary<string, string> keys = new Dictionary<string, string>();

        /// <summary>Reads the tables from this folder from now on.</summary>
        public static void Use(string configDir)
        {
            lock (loaded)
            {
                dir = configDir;
                loaded.Clear();
                keys.Clear();
            }
        }

        public static List<Row> Rows(string table)
        {
            lock (loaded)
            {
                List<Row> rows;
                if (loaded.TryGetValue(table, out rows))
                    return rows;
                rows = new List<Row>();
                string[] lines = File.ReadAllText(Path.Combine(dir, table + ".txt")).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string[] header = lines[0].TrimStart('\uFEFF').Split('\t');
                for (int i = 1; i < lines.Length; ++i)
                    rows.Add(new Row(header, lines[i].Split('\t')));
                loaded[table] = rows;
                keys[table] = header[0].Trim();
                return rows;
            }
        }

        /// <summary>The first row whose first column holds the key; null when none does.</summary>
        public static Row Find(string table, uint key)
        {
            List<Row> rows = FindAll(table, key);
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>Every row whose first column holds the key, in table order.</summary>
        public static List<Row> FindAll(string table, uint key)
        {
            List<Row> rows = Rows(table);
            string first;
            lock (loaded)
                first = keys[table];
            return rows.FindAll(r => r.Text(first) == key.ToString());
        }

        public static uint Constant(EServerIntegerConstants id)
        {
            Row row = Find("server_constants", (uint)id);
            return row != null ? row["值"] : 0;
        }

        /// <summary>A constant whose value is a JSON list of numbers.</summary>
        public static List<uint> ConstantList(uint id)
        {
            Row row = Find("server_constants", id);
            return row != null ? row.Numbers("值") : new List<uint>();
        }

        public static Row Item(uint templateId)
        {
            return Find("item", templateId);
        }

        public static EItemType ItemType(uint templateId)
        {
            Row item = Item(templateId);
            return item != null ? (EItemType)item["物品类型"] : EItemType.IT_None;
        }

        public static uint Quality(uint templateId)
        {
            Row item = Item(templateId);
            return item != null ? item["品质"] : 1;
        }

        /// <summary>The row of the item's own table (its 子表ID): warrior, equip, skill, gem, box.</summary>
        public static Row Sub(string table, uint templateId)
        {
            Row item = Item(templateId);
            return item != null ? Find(table, item["子表ID"]) : null;
        }
    }
}

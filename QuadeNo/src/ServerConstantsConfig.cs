/*
 * Holds server constants, each an ID with a string value that callers read as raw text, an
 * unsigned number or a JSON array. The typed getters all go through GetItemById, which serves
 * allItems or fetches the row by its ID column from the SQLite database and caches it. Text
 * loading instead sorts rows into string and JSON dictionaries by their flag column.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;

public class ServerConstansBase
{
	public ServerConstansBase() {}
	public uint ID;
	/// <summary>
	/// Set only by database loading, and true for any flag other than 0.
	/// </summary>
	public bool isJson;
	public string Value;
}

public class Server_ConstantsConfig : QuadeNo.QuadeNoConfigBase
{
	public Server_ConstantsConfig(string name)
        : base(name)
	{
	}

	/// <summary>
	/// Rows whose flag cell is exactly "1" go to allJsonItems, and every other row, including one
	/// with a blank flag, goes to allStringItems. A repeated ID in either dictionary throws
	/// ArgumentException from Add.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();

		if (!config.LoadConfigFromText(text))
		{
			return false;
		}

		allStringItems.Clear();
        allJsonItems.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
            ServerConstansBase t = new ServerConstansBase();
            t.ID = uint.Parse(config.GetString(i, "枚举"));
            t.Value = config.GetString(i, "值");
            if (config.GetString(i, "是否Json值") == "1")
            {
                allJsonItems.Add(t.ID, t);
            }
            else
            {
                allStringItems.Add(t.ID, t);
            }
		}

		return true;
	}

    /// <summary>
    /// Decodes the value with MiniJSON. A missing constant, or a value that does not decode to an
    /// array, gives null through the as cast.
    /// </summary>
    public ArrayList GetConstantArrayById(uint id)
    {
        ServerConstansBase constantBase = GetItemById(id);
        if (constantBase == null)
        {
            return null;
        }
        return MiniJSON.jsonDecode(constantBase.Value) as ArrayList;
    }

    /// <summary>
    /// A missing constant gives 0 and a value such as "25" parses to 25. A non-numeric value makes
    /// uint.Parse throw to the caller, because nothing here catches it.
    /// </summary>
    public uint GetConstantValueById(uint id)
    {
        ServerConstansBase constantBase = GetItemById(id);
        if (constantBase == null)
        {
            return 0;
        }
        return uint.Parse(constantBase.Value);
    }

	public string GetConstantStringById(uint id)
	{
		ServerConstansBase constantBase = GetItemById(id);
        if (constantBase == null)
        {
            return string.Empty;
        }
        return constantBase.Value;
    }

    /// <summary>
    /// ID 0 returns null without a query or a log. A failed query, an empty result or a parse error
    /// returns null and leaves nothing cached, so the next call retries.
    /// </summary>
    private ServerConstansBase GetItemById(uint id)
    {
        if (id == 0)
        {
            return null;
        }

        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("枚举"), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                reader.Close();
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    ServerConstansBase t = new ServerConstansBase();
                    t.ID = uint.Parse(reader.GetString(columnNameToIndexDict["枚举"]));
                    t.Value = reader.GetString(columnNameToIndexDict["值"]);
                    // Example: a flag cell of "0" gives false, while "1" or "2" gives true. A
                    // non-integer cell throws and is caught below.
                    t.isJson = (int.Parse(reader.GetString(columnNameToIndexDict["是否Json值"])) == 0) ? false : true;
                    allItems[t.ID] = t;
                }
                reader.Close();
            }
            catch (System.Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        return allItems[id];
    }

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("值", reader.GetOrdinal(Utility.Base64Encode("值")));
            columnNameToIndexDict.Add("是否Json值", reader.GetOrdinal(Utility.Base64Encode("是否Json值")));
        }
	}

	private Dictionary<uint, ServerConstansBase> allItems = new Dictionary<uint, ServerConstansBase>();
	private Dictionary<uint, ServerConstansBase> allStringItems = new Dictionary<uint, ServerConstansBase>();
	private Dictionary<uint, ServerConstansBase> allJsonItems = new Dictionary<uint, ServerConstansBase>();
}

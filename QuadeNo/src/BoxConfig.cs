/*
 * Looks up box rows in the SQLite database one ID at a time and caches each result. It also maps a
 * key ID to an item template through ItemConfig. Each query filters on a Base64-encoded column
 * name and reads only the first matching row. Column ordinals are resolved once into the shared
 * base-class map.
 */
using ProtoBuf;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Text;

public class BoxBase
{
    public uint Id;
    public uint key;
    public uint lootId;
}
public class BoxConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by the requested ID, not by the parsed ID column.
    /// </summary>
    private Dictionary<uint, BoxBase> allItems = new Dictionary<uint, BoxBase>();
    /// <summary>
    /// Caches only nonzero template IDs, so a key with no template is queried again on each call.
    /// </summary>
    private Dictionary<uint, uint> key2Box = new Dictionary<uint, uint>();

    public BoxConfig(string name): base(name)
    {
		tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// ID 0 returns null without a query. An unknown ID or a failed parse logs and returns null;
    /// otherwise the row is cached and returned.
    /// </summary>
    public BoxBase GetBoxById(uint id)
    {
        if (id == 0)
            return null;
        if (!allItems.ContainsKey(id))
        {
            // Filters on the Base64-encoded tableIndex column, matching the encoded column names
            // that InitColumnNameToIndexDict uses.
            SqliteDataReader sqliteReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));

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
                    BoxBase item = new BoxBase();
                    item.Id = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["ID"]));
                    item.key = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["钥匙ID"]));
                    item.lootId = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["掉落表ID"]));
                    allItems.Add(id, item);
                }
                sqliteReader.Close();

            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return null;
            }
        }
        return allItems[id];

    }
    /// <summary>
    /// Finds the first row whose key column equals the given ID and takes that row's ID column. It
    /// then asks ItemConfig for the template tied to that box ID. Returns 0 when no row matches,
    /// when parsing fails or when ItemConfig returns 0.
    /// </summary>
    public uint GetBoxTemplateIdByKeyId(uint id)
    {
        if (!key2Box.ContainsKey(id))
        {
            SqliteDataReader sqliteReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("钥匙ID"), id));

            if (sqliteReader == null)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return 0;
            }

            if (!sqliteReader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return 0;
            }
            try
            {
                if (sqliteReader.Read())
                {
                    InitColumnNameToIndexDict(sqliteReader);
                    uint keyId = uint.Parse(sqliteReader.GetString(columnNameToIndexDict["ID"]));
                    uint templateId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetTemplateIdByBoxId(keyId);
                    if (templateId != 0)
                    {
                        key2Box[id] = templateId;
                    }
                }
                sqliteReader.Close();

            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return 0;
            }
        }
        if (!key2Box.ContainsKey(id))
            return 0;
        return key2Box[id];

    }
    /// <summary>
    /// Resolves the three ordinals once, while columnNameToIndexDict is null, and later calls reuse
    /// them.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new System.Collections.Generic.Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("钥匙ID", reader.GetOrdinal(Utility.Base64Encode("钥匙ID")));
            columnNameToIndexDict.Add("掉落表ID", reader.GetOrdinal(Utility.Base64Encode("掉落表ID")));
        }
    }
}

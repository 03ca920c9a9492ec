/*
 * Keeps one SQLite database per logged-in role behind a lazily created singleton. Each Instance
 * access runs Init, which reads the role id from HeroData, closes the previous role's connection
 * when the id has changed, opens that role's file under the data path and then runs CreateTable.
 * CreateTable first drops any of the four tables whose per-role PlayerPrefs mark is behind, then
 * asks DbAccess to create all four. CloseSqlConnection resets both the connection and the
 * singleton, so the next access starts over.
 */
using UnityEngine;
using System.IO;
using data;

/// <summary>
/// One SQLite file per role, at player/&lt;roleId&gt;.db; switching roles closes the old file and
/// opens the new one.
/// </summary>
public class PlayerData
{
    /// <summary>
    /// These names go to DropTable and CreateTable; the PlayerPrefs keys below use their own
    /// camel-case strings, not these names.
    /// </summary>
    public static string WORLD_CHAT_TABLE = "worldchat";
    public static string PRIVATE_CHAT_TABLE = "privatechat";
    public static string GUILD_CHAT_TABLE = "guildchat";
    public static string SYS_MSG_TABLE = "message";

    private static PlayerData m_Instance;
    private DbAccess m_DB;
    /// <summary>
    /// This is the role whose file m_DB has open. It starts at 0, which Init treats as no login,
    /// and it is set only just before a new file is opened.
    /// </summary>
    uint m_RoleId;

    public static PlayerData Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new PlayerData();
            }
            // Init runs on every access, so a role change is picked up the next time Instance is
            // read.
            m_Instance.Init();
            return m_Instance;
        }
    }

    /// <summary>
    /// This can be null when no role id is set and no earlier connection exists, because Instance
    /// still returns after Init bails out.
    /// </summary>
    public DbAccess DB
    {
        get
        {
            return m_DB;
        }
    }

    private void Init()
    {
        if (m_DB != null && m_DB.IsConnectSuccess) {
            return;
        }
            
         // No role id yet means nobody is logged in, so no database is opened and DB stays as it
         // was.
         if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) == 0) {
            Debug.LogError("can't find this player");
            return;
        }
          uint id =  HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        // Same role with an open but broken connection reaches here too, because the earlier check
        // returned only for a live connection.
        if (m_RoleId != id)
        {
            // On a role change the old role's connection is closed before the new file is opened,
            // so at most one role file is held open.
            if (m_DB != null)
            {
                m_DB.CloseSqlConnection();
                m_DB = null;
            }
        }


        else if (m_DB != null)
        {
            // For the same role, the existing DbAccess is kept as it is rather than replaced.
            return;
        }

        string dataPath = Utility.GetDataPath() + "player";
        // The player folder is created before opening, because each role's database file lives
        // inside it.
        if (!Directory.Exists(dataPath))
        {
            Directory.CreateDirectory(dataPath);
        }
        m_DB = new DbAccess();
        m_RoleId = id;

        // For role 1001 this gives URI=file:<data path>player/1001.db.
        m_DB.OpenDB(string.Format("URI=file:{0}/{1}.db", dataPath, m_RoleId));

        CreateTable();
    }

    private void CreateTable()
    {
        Mono.Data.Sqlite.SqliteDataReader reader = null;

        // A per-role PlayerPrefs schema mark: anything below 7 drops the table so it is rebuilt
        // with the current columns, then the mark is set to 7.
        if (PlayerPrefs.GetInt(string.Empty + m_RoleId + "worldChat", 0) < 7)
        {
            reader = m_DB.DropTable(WORLD_CHAT_TABLE);
            if (reader == null)
            {
                Debug.Log("Drop worldChat error");
            }
            else
            {
                reader.Close();
            }

            // The mark is written even when the drop reports an error, so the drop is tried only
            // once per role. For role 1001 the key is "1001worldChat".
            PlayerPrefs.SetInt(string.Empty + m_RoleId + "worldChat", 7);
        }
        // Create world chat table
        reader = m_DB.CreateTable(WORLD_CHAT_TABLE,
                                 new string[] { "ID", "time", "sender", "target", "sequence", "nick", "vip", "content", "voiceFile", "readStatus" },
                                 new string[] { "INTEGER PRIMARY KEY  AUTOINCREMENT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "VARCHAR(512)", "INTEGER", "blob", "TEXT", "INTERGER DEFAULT 0" });
        // A null reader means creation failed. It is logged, and the remaining tables are still
        // attempted.
        if (reader == null)
        {
            Debug.LogError(string.Format("create table {0} failed", WORLD_CHAT_TABLE));
        }
        else
        {
            reader.Close();
        }

        if (PlayerPrefs.GetInt(string.Empty + m_RoleId + "privateChat", 0) < 7)
        {
            reader = m_DB.DropTable(PRIVATE_CHAT_TABLE);
            if (reader == null)
            {
                Debug.Log("Drop privateChat error");
            }
            else
            {
                reader.Close();
            }

            PlayerPrefs.SetInt(string.Empty + m_RoleId + "privateChat", 7);
        }
        // Create private chat table
        reader = m_DB.CreateTable(PRIVATE_CHAT_TABLE,
                                 new string[] { "ID", "time", "sender", "target", "sequence", "content", "interrelated", "voiceFile", "readStatus" },
                                 new string[] { "INTEGER PRIMARY KEY  AUTOINCREMENT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "blob", "INTEGER", "TEXT", "INTERGER DEFAULT 0" });
        if (reader == null)
        {
            Debug.LogError(string.Format("create table {0} failed", PRIVATE_CHAT_TABLE));
        }
        else
        {
            reader.Close();
        }

        // The drop marks are per table, so one table can be rebuilt while the others keep their
        // rows.
        if (PlayerPrefs.GetInt(string.Empty + m_RoleId + "guildChat", 0) < 7)
        {
            reader = m_DB.DropTable(GUILD_CHAT_TABLE);
            if (reader == null)
            {
                Debug.Log("Drop guildChat error");
            }
            else
            {
                reader.Close();
            }


            PlayerPrefs.SetInt(string.Empty + m_RoleId + "guildChat", 7);
        }
        // Create guild chat table
        reader = m_DB.CreateTable(GUILD_CHAT_TABLE,
                                 new string[] { "ID", "time", "sender", "target", "sequence", "content" },
                                 new string[] { "INTEGER PRIMARY KEY AUTOINCREMENT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "blob"});
        if (reader == null)
        {
            Debug.LogError(string.Format("create table {0} failed", GUILD_CHAT_TABLE));
        }
        else
        {
            reader.Close();
        }

        if (PlayerPrefs.GetInt(string.Empty + m_RoleId + "sysMsg", 0) < 7)
        {
            reader = m_DB.DropTable(SYS_MSG_TABLE);
            if (reader == null)
            {
                Debug.Log("Drop sysMsg error");
            }
            else
            {
                reader.Close();
            }

            PlayerPrefs.SetInt(string.Empty + m_RoleId + "sysMsg", 7);
        }
        // Create system message table
        reader = m_DB.CreateTable(SYS_MSG_TABLE,
                                 new string[] { "ID", "time", "sender", "target", "sequence", "content", "msgtype", "reacted" },
                                 new string[] { "INTEGER PRIMARY KEY AUTOINCREMENT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "blob", "TEXT", "INTERGER DEFAULT 0" });
        // Failure here is logged like the others. Init does not check whether CreateTable
        // succeeded, so the connection stays open either way.
        if (reader == null)
        {
            Debug.LogError(string.Format("create table {0} failed", SYS_MSG_TABLE));
        }
        else
        {
            reader.Close();
        }
    }

    /// <summary>
    /// Clearing the singleton makes the next access rerun role detection.
    /// </summary>
    public void CloseSqlConnection()
    {
        if (m_DB != null)
        {
            m_DB.CloseSqlConnection();
        }
        m_DB = null;
        // Clearing the singleton also discards m_RoleId, so the next Init treats whatever role is
        // logged in as new and opens its file again.
        m_Instance = null;
    }
}

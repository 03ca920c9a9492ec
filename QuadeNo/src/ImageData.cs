/*
 * Keeps one connection to a local SQLite file named after the image table and makes sure that
 * table exists, with url as primary key mapped to a local name. Every Instance access runs Init,
 * which reuses the connection while it reports success and otherwise opens a new one and creates
 * the table again. CloseSqlConnection drops both the connection and the instance, so the next
 * access starts from scratch.
 */
using UnityEngine;

public class ImageData
{
    public const string IMAGE_TABLE = "image";

    private static ImageData m_Instance;
    private DbAccess m_DB;

    public static ImageData Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new ImageData();
            }
            m_Instance.Init();
            return m_Instance;
        }
    }

    public DbAccess DB
    {
        get
        {
            return m_DB;
        }
    }

    private void Init()
    {
        if (m_DB != null && m_DB.IsConnectSuccess)
        {
            return;
        }

        string dataPath = Utility.GetDataPath() + IMAGE_TABLE;
        m_DB = new DbAccess();
        m_DB.OpenDB("URI=file:" + dataPath + ".db");

        CreateTable();
    }

    private void CreateTable()
    {
        Mono.Data.Sqlite.SqliteDataReader reader = null;

        reader = m_DB.CreateTable(IMAGE_TABLE,
                                 new string[] { "url", "localName" },
                                 new string[] { "CHAR PRIMARY KEY", "CHAR" });
        // If reader is null, the error is logged and there is nothing to close.
        if (reader == null)
        {
            Debug.LogError("Create table image failed");
            return;
        }
        reader.Close();
    }

    public void CloseSqlConnection()
    {
        if (m_DB != null)
        {
            m_DB.CloseSqlConnection();
        }
        m_DB = null;
        m_Instance = null;
    }
}

/*
 * Keeps one connection to the local "server" SQLite database and creates no tables itself. Every
 * Instance access reopens the connection if it is absent or did not connect, and
 * CloseSqlConnection clears both the connection and the instance so the next access starts over.
 */
using UnityEngine;

public class ServerData
{
    private static ServerData m_Instance;
    private DbAccess m_DB;

    public static ServerData Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new ServerData();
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
		
	    m_DB = new DbAccess();
	
	    string dataPath = Utility.GetDataPath() + "server";
	
	    m_DB.OpenDB("URI=file:" + dataPath + ".db");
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

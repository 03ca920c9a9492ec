/*
 * Wraps one Mono.Data.Sqlite connection for the game. OpenDB opens the connection and records
 * whether it worked; the query helpers build SQL text by joining strings and pass it to
 * ExecuteQuery. ExecuteQuery disposes the previously held command, creates a new one on the shared
 * connection and returns its reader. As a result, only the latest command is kept. Failures are
 * logged and turned into a null result rather than thrown. OpenDB must succeed before any query,
 * and CloseSqlConnection releases both the command and the connection.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System;

public class DbAccess {

	//sqlite dbconnection 
	SqliteConnection dbConnection;

	//sqlite command
	SqliteCommand dbCommand;

    /// <summary>
    /// True only between a successful OpenDB and the next CloseSqlConnection; a failed open leaves
    /// it false.
    /// </summary>
    private bool bConnectSuccess = false;
    public DbAccess()
    {

    }
    /// <summary>
    /// Any exception from creating or opening the connection is logged and only clears the flag, so
    /// callers check IsConnectSuccess before querying.
    /// </summary>
    public void OpenDB(string connectionString)
    {
        try
        {
            dbConnection = new Mono.Data.Sqlite.SqliteConnection(connectionString);
            dbConnection.Open();

            bConnectSuccess = true;
            Debug.Log("Connected to db");
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
            bConnectSuccess = false;
        }
    }

    public bool IsConnectSuccess
    {
        get { return bConnectSuccess; }
    }

	/// <summary>
	/// Disposes the held command before closing the connection, then nulls both fields and clears
	/// the flag; a second call finds both null and just logs again.
	/// </summary>
	public void CloseSqlConnection() {
			
		try {
			if(dbCommand != null) {
				dbCommand.Dispose();
			}
			dbCommand = null;
			
			if(dbConnection != null) {
				dbConnection.Close();
			}
			dbConnection = null;
            bConnectSuccess = false;
            Debug.Log("Disconnected from db.");
		} catch (Exception e) {
			Debug.LogError(e);
		}	
	}
	
	//Execute a query
	//Return null when error occured
	//If success, return data reader.
	//sqlQuery: your sql statement
	public SqliteDataReader ExecuteQuery(string sqlQuery) {

		//Dispose of the old data, if any;
		if (dbCommand != null) {
			// Only one command is held at a time, so each new query disposes the one left by the
			// previous call.
			dbCommand.Dispose();
		}
		dbCommand = null;
		
		// If OpenDB failed, dbConnection is null and CreateCommand throws here; the catch logs the
		// SQL and returns null instead.
		try {
			//setup a command: sql
			dbCommand = dbConnection.CreateCommand();
			dbCommand.CommandText = sqlQuery;
			
			//execute this command.
			SqliteDataReader reader = dbCommand.ExecuteReader();
			// The reader is returned still open; its command stays in dbCommand until the next
			// query or CloseSqlConnection.
			return reader;
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}
	}
	
	//read all data of a given table	
	public SqliteDataReader ReadFullTable(string tableName) {
		// tableName is appended without back-quotes, so it must already be valid SQL text.
		string sqlQuery = "SELECT * FROM " + tableName;
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}
	}
	
	//Insert into a table with given values
	//For example,  InsertInto ( "test", new string[] {"'1'", "'hello'" }) will execute:
	//	"INSERT INTO `test` VALUES ('1', 'hello')"
	public SqliteDataReader InsertInto(string tableName, string[] values) {
		// Each value is pasted verbatim, so string values carry their own quotes; an empty values
		// array throws at values[0] here, before the try, and that exception reaches the caller.
		string sqlQuery = "INSERT INTO `" + tableName + "` VALUES (" + values[0];
		for(int i = 1; i < values.Length; i ++) {
			sqlQuery += ", " + values[i];
		}
		sqlQuery += ")";
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}		
	}
	
	//Insert one row whose values are bound as parameters, so they need no quoting.
	public void InsertRow(string tableName, string[] values) {
		// InsertRow shares dbCommand with ExecuteQuery: it disposes the previous command and keeps
		// this one held afterwards.
		if (dbCommand != null) {
			dbCommand.Dispose();
		}
		dbCommand = dbConnection.CreateCommand();
		string sqlQuery = "INSERT INTO `" + tableName + "` VALUES (";
		for(int i = 0; i < values.Length; i ++) {
			// Placeholders are numbered by position, so three values give VALUES (@p0, @p1, @p2),
			// each bound to the matching string.
			sqlQuery += (i == 0 ? "@p" : ", @p") + i;
			dbCommand.Parameters.AddWithValue("@p" + i, values[i]);
		}
		dbCommand.CommandText = sqlQuery + ")";

		try {
			// Nothing is returned; a failure is only logged.
			dbCommand.ExecuteNonQuery();
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
		}
	}
	
	//Update into
	//For example, UpdateInto ("test", new string[] {"col1", "col2"}, new string[] {"'aaaa'", "'bbbb'"})
	//Execute: UPDATE `test` SET `col1` = 'aaaa', `col2` = 'bbbb'
	public SqliteDataReader UpdateInto(string tableName, string[] cols, string[] colsvalues,
        string selectkey = null, string selectvalue = null) {
		// colsvalues drives the loop, so cols needs at least as many entries; values are pasted
		// verbatim.
		string sqlQuery = "UPDATE `" + tableName + "` SET `" + cols[0] + "` = " + colsvalues[0];
		for(int i = 1; i < colsvalues.Length; i ++) {
			sqlQuery += ", `" + cols[i] + "` =" + colsvalues[i];
		}

        // Without selectkey every row is updated. Example: UpdateInto("t", {"a"}, {"1"}, "id",
        // "5") gives UPDATE `t` SET `a` = 1 WHERE `id` = 5.
        if (!string.IsNullOrEmpty(selectkey))
        {
            sqlQuery += " WHERE `" + selectkey + "` = " + selectvalue + " ";
        }
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}
	}
	
	//Delete from
	public SqliteDataReader Delete(string tableName, string[] cols, string[] colsvalues) {
		// Conditions are joined with OR, so cols {"id","id"} with values {"1","2"} deletes the
		// rows whose id is 1 or 2.
		string sqlQuery = "DELETE FROM `" + tableName + "` WHERE `" + cols[0] + "` = " + colsvalues[0];
		for(int i = 1; i < colsvalues.Length; i ++) {
			sqlQuery += " or `" + cols[i] + "` = " + colsvalues[i];
		}
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}	
	}
	
	//Insert specific
	public SqliteDataReader InsertIntoSpecific(string tableName, string[] cols, object[] values) {
		// Mismatched lengths are rejected before any SQL is built; values are objects appended
		// through their string form, so strings need their own quotes.
		if(cols.Length != values.Length) {
			Debug.LogError ("Cols is not equal to values!");
			return null;
		}
		
		string sqlQuery = "INSERT INTO `" + tableName + "`(`" + cols[0];
		for(int i = 1; i < cols.Length; i ++) {
			sqlQuery += "`, `" + cols[i];
		}
		sqlQuery += "`) VALUES (" + values[0];
		for(int i = 1; i < values.Length; i ++) {
			sqlQuery += ", " + values[i];
		}
		sqlQuery += ")";
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}
	}
	
	//delete all data of a given table
	public SqliteDataReader DeleteContents(string tableName) {
		// There is no WHERE clause, so every row is removed; the name is not back-quoted.
		string sqlQuery = "DELETE FROM " + tableName;
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}
	}
	
	
	//create a table with the given col, and coltype.
	public SqliteDataReader CreateTable(string name, string[] col, string[] colType) {
		if(col.Length != colType.Length) {
			Debug.LogError ("Cols is not equal to colType!");
			return null;
		}
		// IF NOT EXISTS leaves an existing table untouched even when its columns differ from col
		// and colType.
		string sqlQuery = "CREATE TABLE IF NOT EXISTS `" + name + "` (`" + col[0] + "` " + colType[0];
		for(int i = 1; i < col.Length; i ++) {
			sqlQuery += ", `" + col[i] + "` " + colType[i];
		}
		sqlQuery += ")";
		
		try {
			SqliteDataReader reader = ExecuteQuery (sqlQuery);
			return reader;
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}	
	}
	
	//drop a table if it exists.
	public SqliteDataReader DropTable(string name) {
		string sqlQuery = "DROP TABLE IF EXISTS `" + name + "`";
		
		try {
			SqliteDataReader reader = ExecuteQuery (sqlQuery);
			return reader;
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}	
	}
	
	//select with 'where' syntax.
	public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values) {
		// items is not checked, but col, operation and values must have equal lengths.
		if(col.Length != operation.Length || operation.Length != values.Length) {
			Debug.LogError ("Cols is not equal to operation, and values!");
			return null;
		}
		
		//SELECT `c1`, `c2` FROM `tableName` WHERE `ColName`" + Operation + "Value
		string sqlQuery = "SELECT `" + items[0];
		for(int i = 1; i < items.Length; i ++) {
			sqlQuery += "`, `" + items[i];
		}
		// Each value is wrapped in single quotes and operation is pasted as is; col {"id"},
		// operation {"="}, values {"3"} yields WHERE `id`='3', and later conditions are joined
		// with AND.
		sqlQuery += "` FROM `" + tableName + "` WHERE `" + col[0] + "`" + operation[0] + "'" + values[0] + "' ";
		for(int i = 1; i < col.Length; i ++) {
			sqlQuery += " AND `" + col[i] + "`" + operation[i] + "'" + values[i] + "' ";
		}
		
		try {
			return ExecuteQuery (sqlQuery);
		} catch (Exception e) {
			Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
			return null;
		}	
	}

    public SqliteDataReader Command(string com)
    {
        // The text is run exactly as given.
        string sqlQuery = com;

        try
        {
            return ExecuteQuery(sqlQuery);
        }
        catch (Exception e)
        {
            Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
            return null;
        }	
    }

    public SqliteDataReader Command(string format, params object[] arg)
    {
        // string.Format replaces {0}-style placeholders with the string forms of arg; a malformed
        // format throws here, before the try.
        string sqlQuery = string.Format(format, arg);

        try
        {
            return ExecuteQuery(sqlQuery);
        }
        catch (Exception e)
        {
            Debug.LogError("SQL: " + sqlQuery + "\nException" + e);
            return null;
        }	
    }
}

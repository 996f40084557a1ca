/*
 * Wraps one SQLite connection per instance: OpenDB opens it, the Execute methods run raw or
 * positional-parameter SQL on it under lockObj, and the table helpers build statement text for
 * them. Each query disposes the previous reader, so at most one is open at a time.
 * CloseSqlConnection releases all three handles, and no query works again until OpenDB runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;

public partial class DbAccess
{
	/// <summary>
	/// Must run before any query, since every Execute method dereferences dbConnection. connStr is
	/// the file path: "game.db" gives "Data Source=game.db;".
	/// </summary>
	public void OpenDB(string connStr)
	{
		this.myConnStr = "Data Source=" + connStr + ";";
		this.dbConnection = new SqliteConnection(this.myConnStr);
		this.dbConnection.Open();
		Debug.Log("Connected to db");
	}

	/// <summary>
	/// The null checks make a repeated call harmless, and nulling the fields returns the instance
	/// to its pre-OpenDB state.
	/// </summary>
	public void CloseSqlConnection()
	{
		if (this.dbCommand != null)
		{
			this.dbCommand.Dispose();
		}
		this.dbCommand = null;
		if (this.reader != null)
		{
			this.reader.Dispose();
		}
		this.reader = null;
		if (this.dbConnection != null)
		{
			this.dbConnection.Close();
		}
		this.dbConnection = null;
		Debug.Log("Disconnected from db.");
	}

	public void CloseReader()
	{
		if (this.reader != null)
		{
			this.reader.Dispose();
		}
		this.reader = null;
	}

	/// <summary>
	/// The returned reader stays owned by this instance: the next query or CloseReader disposes it,
	/// so finish reading before querying again. The lock covers execution, not the caller's
	/// reading.
	/// </summary>
	public SqliteDataReader ExecuteQuery(string sqlQuery)
	{
		SqliteDataReader result;
		lock (this.lockObj)
		{
			if (this.reader != null)
			{
				this.reader.Dispose();
			}
			this.dbCommand = this.dbConnection.CreateCommand();
			this.dbCommand.CommandText = sqlQuery;
			this.reader = this.dbCommand.ExecuteReader(CommandBehavior.Default);
			result = this.reader;
		}
		return result;
	}

	/// <summary>
	/// Binds args in list order to the "?" placeholders; a null entry is sent as an empty string,
	/// not as SQL NULL.
	/// </summary>
	private SqliteDataReader ExecuteQuery(string sqlQuery, List<string> args)
	{
		SqliteDataReader result;
		lock (this.lockObj)
		{
			if (this.reader != null)
			{
				this.reader.Dispose();
			}
			this.dbCommand = this.dbConnection.CreateCommand();
			this.dbCommand.CommandText = sqlQuery;
			for (int i = 0; i < args.Count; i++)
			{
				this.dbCommand.Parameters.Add(new SqliteParameter
				{
					Value = (args[i] ?? string.Empty)
				});
			}
			this.reader = this.dbCommand.ExecuteReader(CommandBehavior.Default);
			result = this.reader;
		}
		return result;
	}

	/// <summary>
	/// Returns the affected-row count; it uses a fresh command and leaves dbCommand and reader
	/// untouched.
	/// </summary>
	public int ExecuteNonQuery(string sqlQuery)
	{
		int result;
		lock (this.lockObj)
		{
			SqliteCommand sqliteCommand = this.dbConnection.CreateCommand();
			sqliteCommand.CommandText = sqlQuery;
			result = sqliteCommand.ExecuteNonQuery();
		}
		return result;
	}

	private int ExecuteNonQuery(string sqlQuery, List<string> args)
	{
		int result;
		lock (this.lockObj)
		{
			SqliteCommand sqliteCommand = this.dbConnection.CreateCommand();
			sqliteCommand.CommandText = sqlQuery;
			for (int i = 0; i < args.Count; i++)
			{
				sqliteCommand.Parameters.Add(new SqliteParameter
				{
					Value = (args[i] ?? string.Empty)
				});
			}
			result = sqliteCommand.ExecuteNonQuery();
		}
		return result;
	}

	/// <summary>
	/// Runs on the calling thread and discards the affected-row count.
	/// </summary>
	public void ExecuteNonQueryAsync(string sqlQuery)
	{
		lock (this.lockObj)
		{
			SqliteCommand sqliteCommand = this.dbConnection.CreateCommand();
			sqliteCommand.CommandText = sqlQuery;
			sqliteCommand.ExecuteNonQuery();
		}
	}

	public SqliteDataReader ReadFullTable(string tableName)
	{
		string sqlQuery = "SELECT * FROM " + tableName;
		return this.ExecuteQuery(sqlQuery);
	}

	public int InsertInto(string tableName, string[] values)
	{
		string sqlQuery = "INSERT INTO " + tableName + " VALUES (" + this.AddComma(values) + ")";
		return this.ExecuteNonQuery(sqlQuery);
	}

	/// <summary>
	/// Prepares one statement with as many "?" placeholders as values[0] has entries and reuses its
	/// parameters for every row. An empty list throws ArgumentOutOfRangeException.
	/// </summary>
	public int BatchInsertInto(string tableName, List<string[]> values)
	{
		int result;
		lock (this.lockObj)
		{
			IDbCommand dbCommand = this.dbConnection.CreateCommand();
			dbCommand.CommandText = string.Concat(new string[]
			{
				"INSERT INTO ",
				tableName,
				" VALUES (",
				string.Join(",", Enumerable.Repeat("?", values[0].Length).ToArray()),
				")"
			});
			DbParameter[] parameters = new DbParameter[values[0].Length];
			for (int i = 0; i < values[0].Length; i++)
			{
				parameters[i] = new SqliteParameter();
				dbCommand.Parameters.Add(parameters[i]);
			}
			// A row that throws is logged and skipped, so the count covers successes only: three
			// one-row inserts with the second rejected return 2.
			int inserted = 0;
			for (int j = 0; j < values.Count; j++)
			{
				// A row longer than the first throws IndexOutOfRangeException outside the try,
				// which ends the whole call.
				for (int k = 0; k < values[j].Length; k++)
				{
					parameters[k].Value = values[j][k];
				}
				try
				{
					inserted += dbCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Debug.LogWarning("Exception: " + ex.ToString());
				}
			}
			result = inserted;
		}
		return result;
	}

	/// <summary>
	/// cols {"a","b"} with whereParam "id=3" give "UPDATE t SET a=?,b=? WHERE id=3;", binding
	/// colsvalues in order. whereParam is inserted as text, and surplus colsvalues are ignored.
	/// </summary>
	public int UpdateInto(string tableName, string[] cols, string[] colsvalues, string whereParam)
	{
		string sqlQuery = "UPDATE " + tableName + " SET ";
		List<string> args = new List<string>();
		for (int i = 0; i < cols.Length; i++)
		{
			if (i == 0)
			{
				sqlQuery = sqlQuery + cols[i] + "=?";
			}
			else
			{
				sqlQuery = sqlQuery + "," + cols[i] + "=?";
			}
			args.Add(colsvalues[i]);
		}
		sqlQuery = sqlQuery + " WHERE " + whereParam + ";";
		return this.ExecuteNonQuery(sqlQuery, args);
	}

	/// <summary>
	/// Builds SET the same way as UpdateInto but has no WHERE, so every row changes.
	/// </summary>
	public int UpdateIntoNoWhere(string tableName, string[] cols, string[] colsvalues)
	{
		string sqlQuery = "UPDATE " + tableName + " SET ";
		List<string> args = new List<string>();
		for (int i = 0; i < cols.Length; i++)
		{
			if (i == 0)
			{
				sqlQuery = sqlQuery + cols[i] + "=?";
			}
			else
			{
				sqlQuery = sqlQuery + "," + cols[i] + "=?";
			}
			args.Add(colsvalues[i]);
		}
		sqlQuery += ";";
		return this.ExecuteNonQuery(sqlQuery, args);
	}

	/// <summary>
	/// Only cols[0] and colsvalues[0] are used.
	/// </summary>
	public int Delete(string tableName, string[] cols, string[] colsvalues)
	{
		string sqlQuery = "DELETE FROM " + tableName + " WHERE " + cols[0] + "= ?";
		return this.ExecuteNonQuery(sqlQuery, new List<string> { colsvalues[0] });
	}

	/// <summary>
	/// fuhaos gives the operator for each column: cols {"a","b"} with fuhaos {"&lt;&gt;","="} yield
	/// "WHERE a&lt;&gt;? AND b=?"; entries past the second are ignored.
	/// </summary>
	public int DeleteNotEqual(string tableName, string[] cols, string[] fuhaos, string[] colsvalues)
	{
		string sqlQuery = "DELETE FROM " + tableName + " WHERE " + cols[0] + fuhaos[0] + "? AND " + cols[1] + fuhaos[1] + "?";
		return this.ExecuteNonQuery(sqlQuery, new List<string> { colsvalues[0], colsvalues[1] });
	}

	public int InsertIntoSpecific(string tableName, string[] cols, string[] values)
	{
		if (cols.Length != values.Length)
		{
			throw new SqliteException("columns.Length != values.Length");
		}
		string sqlQuery = "INSERT INTO " + tableName + "(" + this.AddComma(cols) + ")VALUES(" + this.AddComma(values) + ");";
		return this.ExecuteNonQuery(sqlQuery);
	}

	/// <summary>
	/// Removes all rows but keeps the table.
	/// </summary>
	public int DeleteContents(string tableName)
	{
		string sqlQuery = "DELETE FROM " + tableName;
		return this.ExecuteNonQuery(sqlQuery);
	}

	/// <summary>
	/// Types are upper-cased: col {"id","name"} with types {"integer","text"} give "t(id INTEGER,
	/// name TEXT);". An existing table keeps its columns, and an empty col throws at col[0].
	/// </summary>
	public int CreateTable(string name, string[] col, string[] colType)
	{
		if (col.Length != colType.Length)
		{
			throw new SqliteException("columns.Length != colType.Length");
		}
		string sqlQuery = "CREATE TABLE IF NOT EXISTS " + name + "(" + col[0] + " " + colType[0].ToUpper();
		for (int i = 1; i < col.Length; i++)
		{
			sqlQuery += string.Format(", {0} {1}", col[i], colType[i].ToUpper());
		}
		sqlQuery += ");";
		return this.ExecuteNonQuery(sqlQuery);
	}

	public SqliteDataReader SelectNoWhere(string tableName, string[] items)
	{
		return this.ExecuteQuery("SELECT " + this.AddComma(items) + " FROM " + tableName);
	}

	/// <summary>
	/// Conditions are joined with AND and need at least one entry: col {"a","b"} with operation
	/// {"=","&gt;"} give "WHERE a=? AND b&gt;? ".
	/// </summary>
	public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values)
	{
		if (col.Length != operation.Length || operation.Length != values.Length)
		{
			throw new SqliteException("col.Length != operation.Length != values.Length");
		}
		List<string> args = new List<string> { values[0] };
		string sqlQuery = "SELECT " + this.AddComma(items) + " FROM " + tableName + " WHERE " + col[0] + operation[0] + "? ";
		for (int i = 1; i < col.Length; i++)
		{
			sqlQuery = sqlQuery + "AND " + col[i] + operation[i] + "? ";
			args.Add(values[i]);
		}
		return this.ExecuteQuery(sqlQuery, args);
	}

	/// <summary>
	/// Same as SelectWhere plus " LIMIT n"; for example, a limit of 5 appends " LIMIT 5".
	/// </summary>
	public SqliteDataReader SelectWhereLimit(string tableName, string[] items, string[] col, string[] operation, string[] values, int limit)
	{
		if (col.Length != operation.Length || operation.Length != values.Length)
		{
			throw new SqliteException("col.Length != operation.Length != values.Length");
		}
		List<string> args = new List<string> { values[0] };
		string sqlQuery = string.Concat(new string[]
		{
			"SELECT ",
			this.AddComma(items),
			" FROM ",
			tableName,
			" WHERE ",
			col[0],
			operation[0],
			"? "
		});
		for (int i = 1; i < col.Length; i++)
		{
			sqlQuery = sqlQuery + "AND " + col[i] + operation[i] + "? ";
			args.Add(values[i]);
		}
		sqlQuery = sqlQuery + " LIMIT " + limit;
		return this.ExecuteQuery(sqlQuery, args);
	}

	/// <summary>
	/// orderStr goes in verbatim, such as "score DESC", and comes before LIMIT as SQLite requires.
	/// </summary>
	public SqliteDataReader SelectWhereOrderLimit(string tableName, string[] items, string[] col, string[] operation, string[] values, string orderStr, int limit)
	{
		if (col.Length != operation.Length || operation.Length != values.Length)
		{
			throw new SqliteException("col.Length != operation.Length != values.Length");
		}
		List<string> args = new List<string> { values[0] };
		string sqlQuery = string.Concat(new string[]
		{
			"SELECT ",
			this.AddComma(items),
			" FROM ",
			tableName,
			" WHERE ",
			col[0],
			operation[0],
			"? "
		});
		for (int i = 1; i < col.Length; i++)
		{
			sqlQuery = sqlQuery + "AND " + col[i] + operation[i] + "? ";
			args.Add(values[i]);
		}
		sqlQuery = sqlQuery + " ORDER BY " + orderStr;
		sqlQuery = sqlQuery + " LIMIT " + limit;
		return this.ExecuteQuery(sqlQuery, args);
	}

	private SqliteConnection dbConnection;

	private SqliteCommand dbCommand;

	/// <summary>
	/// The one reader that ExecuteQuery hands out; the next query disposes it.
	/// </summary>
	private SqliteDataReader reader;

	private string myConnStr;

	/// <summary>
	/// Serializes the Execute methods and BatchInsertInto; OpenDB and the Close methods do not take
	/// it.
	/// </summary>
	private readonly object lockObj = new object();
}

using System;
using System.Collections;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// SQLite 資料庫存取：程式資料夾中的 RalviDor.db，不存在時依 schema.sql 建立
/// </summary>
internal sealed class DatabaseHelper
{
	private string str_db_file = Path.Combine(Environment.CurrentDirectory, "RalviDor.db");
	public DatabaseHelper()
	{
		if (!File.Exists(str_db_file))
		{
			SqliteConnection.CreateFile(str_db_file);
			ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
		}
	}
	private SqliteConnection openConnection()
	{
		SqliteConnection conn = new SqliteConnection("Data Source=" + str_db_file + ";Version=3;");
		conn.Open();
		return conn;
	}
	public DataTable QueryFirstTable(string sql)
	{
		using (SqliteConnection conn = openConnection())
		using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, conn))
		{
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			return dt;
		}
	}
	public DataRow QueryFirstRow(string sql)
	{
		DataTable dt = QueryFirstTable(sql);
		return dt.Rows.Count > 0 ? dt.Rows[0] : null;
	}
	public int ExecuteNonQuery(string sql)
	{
		return execute(sql, new ArrayList());
	}
	private int execute(string sql, ArrayList values)
	{
		using (SqliteConnection conn = openConnection())
		using (SqliteCommand cmd = new SqliteCommand(sql, conn))
		{
			for (int i = 0; i < values.Count; i++)
			{
				cmd.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
			}
			return cmd.ExecuteNonQuery();
		}
	}
	public string QuoteString(string value)
	{
		return "'" + value.Replace("'", "''") + "'";
	}
	public bool AddRow(string table, Hashtable row)
	{
		ArrayList names = new ArrayList(), marks = new ArrayList(), values = new ArrayList();
		foreach (DictionaryEntry item in row)
		{
			marks.Add("@p" + values.Count);
			names.Add(item.Key);
			values.Add(item.Value);
		}
		return execute("INSERT INTO " + table + " (" + TextUtils.JoinList(names, ",") + ") VALUES (" + TextUtils.JoinList(marks, ",") + ")", values) > 0;
	}
	public bool UpdateRow(string table, Hashtable row, string where)
	{
		ArrayList sets = new ArrayList(), values = new ArrayList();
		foreach (DictionaryEntry item in row)
		{
			sets.Add(item.Key + "=@p" + values.Count);
			values.Add(item.Value);
		}
		return execute("UPDATE " + table + " SET " + TextUtils.JoinList(sets, ",") + " WHERE " + where, values) > 0;
	}
	public int GetIntField(string table, string column)
	{
		DataRow row = QueryFirstRow("SELECT MAX(" + column + ") AS value FROM " + table);
		return row == null ? 0 : TextUtils.ToIntOrZero(row["value"].ToString());
	}
}

/*
 * Runs an SQL query against melnonex.db in the program's base directory and returns the filled
 * DataSet.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace melnonex
{
	/// <summary>
	/// 数据库操作类：程序目录下的SQLite数据库melnonex.db，表结构见AccountTable.sql。
	/// </summary>
	class DataConnection
	{
		/// <summary>
		/// 执行SQL语句，返回查询结果。
		/// </summary>
		public DataSet ReadDaSet(string sql)
		{
			DataSet ds=new DataSet();
			using(SqliteConnection conn=new SqliteConnection("Data Source="+AppDomain.CurrentDomain.BaseDirectory+"/melnonex.db"))
			{
				// Fill opens and closes the connection itself, and the using block disposes it
				// before the DataSet is returned.
				new SqliteDataAdapter(sql,conn).Fill(ds);
			}
			return ds;
		}
	}
}

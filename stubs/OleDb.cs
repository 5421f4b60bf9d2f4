// System.Data.OleDb 的替身（stub），不是真正的 OleDb：Mono 未实现 OleDb，Linux 上也没有 Jet 引擎。
// 只有 OleDbHelper 调用的成员，实际工作交给 SQLite（Mono.Data.Sqlite）；
// Jet 连接串中的 Data Source 即 SQLite 数据库文件。非 Windows 下编译进 Oblaza.OleDbDAL。
global using OleDbDataReader = System.Data.Common.DbDataReader;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { VarChar = 200 }

	public class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Inner;
		public OleDbConnection(string connectionString)
		{
			// Only Data Source survives; Provider and other keys are dropped.
			Inner = new SqliteConnection("Data Source=" + Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value);
		}
		public ConnectionState State { get { return Inner.State; } }
		public void Open() { Inner.Open(); }
		public void Close() { Inner.Close(); }
		public void Dispose() { Inner.Dispose(); }
		public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Inner.BeginTransaction()); }
	}

	public class OleDbTransaction : IDisposable
	{
		internal readonly SqliteTransaction Inner;
		internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }
		public void Commit() { Inner.Commit(); }
		public void Rollback() { Inner.Rollback(); }
		public void Dispose() { Inner.Dispose(); }
	}

	public class OleDbParameter
	{
		private readonly string _name;
		private object _value;
		/// <summary>
		/// Type and size are ignored, unlike the real class, which stores them; Direction is fixed
		/// at Input.
		/// </summary>
		public OleDbParameter(string name, OleDbType dataType, int size) { _name = name; }
		public string ParameterName { get { return _name; } }
		public object Value { get { return _value; } set { _value = value; } }
		public ParameterDirection Direction { get { return ParameterDirection.Input; } }
	}

	public class OleDbCommand
	{
		private readonly SqliteCommand Inner = new SqliteCommand();
		private readonly List<OleDbParameter> _parameters = new List<OleDbParameter>();
		public OleDbConnection Connection { set { Inner.Connection = value.Inner; } }
		public OleDbTransaction Transaction { set { Inner.Transaction = value.Inner; } }
		public CommandType CommandType { set { Inner.CommandType = value; } }
		public string CommandText { set { Inner.CommandText = value; } }
		public int CommandTimeout { set { Inner.CommandTimeout = value; } }
		public List<OleDbParameter> Parameters { get { return _parameters; } }

		internal SqliteCommand Bind()
		{
			Inner.Parameters.Clear();
			foreach (OleDbParameter p in _parameters)
				Inner.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
			return Inner;
		}
		public int ExecuteNonQuery() { return Bind().ExecuteNonQuery(); }
		// Jet 的 COUNT 等整数是 Int32，SQLite 给 Int64：照 Jet 的样子回答
		public object ExecuteScalar()
		{
			object val = Bind().ExecuteScalar();
			return val is long ? (object)Convert.ToInt32(val) : val;
		}
		public DbDataReader ExecuteReader(CommandBehavior behavior) { return Bind().ExecuteReader(behavior); }
	}

	public class OleDbDataAdapter
	{
		private readonly OleDbCommand _command;
		public OleDbDataAdapter(OleDbCommand selectCommand) { _command = selectCommand; }
		public int Fill(DataTable dataTable) { return new SqliteDataAdapter(_command.Bind()).Fill(dataTable); }
	}
}

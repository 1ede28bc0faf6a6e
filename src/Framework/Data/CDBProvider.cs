namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Npgsql;

	/// <summary>
	/// A named database connection. All components of one provider share its connection, and
	/// its transactions nest: the outermost begins and commits, inner ones are savepoints.
	/// </summary>
	public class CDBProvider
	{
		private readonly Stack<string> m_SavePoints = new Stack<string>();
		private NpgsqlConnection m_Connection;
		private NpgsqlTransaction m_Transaction;

		public string Name { get; private set; }
		public string ConnectionString { get; private set; }

		public CDBProvider(string name, string connectionString)
		{
			Name = name;
			ConnectionString = connectionString;
		}

		public NpgsqlConnection Connection
		{
			get
			{
				if (m_Connection == null)
				{
					m_Connection = new NpgsqlConnection(ConnectionString);
					m_Connection.Open();
				}
				return m_Connection;
			}
		}

		public NpgsqlCommand CreateCommand(string sql, DBParameterCollection parameters)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, Connection, m_Transaction);
			if (parameters != null)
				foreach (KeyValuePair<string, object> p in parameters)
					command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
			return command;
		}

		public DataSet Fill(string sql, DBParameterCollection parameters)
		{
			DataSet dataSet = new DataSet();
			using (NpgsqlCommand command = CreateCommand(sql, parameters))
			using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
			{
				adapter.Fill(dataSet);
			}
			return dataSet;
		}

		public int Execute(string sql, DBParameterCollection parameters)
		{
			using (NpgsqlCommand command = CreateCommand(sql, parameters))
			{
				return command.ExecuteNonQuery();
			}
		}

		public Result BeginTransaction(string savePoint)
		{
			try
			{
				if (m_Transaction == null)
					m_Transaction = Connection.BeginTransaction();
				else
					m_Transaction.Save(savePoint);
				m_SavePoints.Push(savePoint);
				return Result.Success;
			}
			catch (Exception e)
			{
				return new Result(2040, ResultSeverity.Error, e);
			}
		}

		public Result CommitTransaction(string savePoint)
		{
			return EndTransaction(savePoint, true);
		}

		public Result RollBackTransaction(string savePoint)
		{
			return EndTransaction(savePoint, false);
		}

		private Result EndTransaction(string savePoint, bool commit)
		{
			if (m_Transaction == null || !m_SavePoints.Contains(savePoint))
				return new Result(2041, ResultSeverity.Error, "No open transaction named " + savePoint);
			try
			{
				while (m_SavePoints.Peek() != savePoint)
					m_SavePoints.Pop();
				m_SavePoints.Pop();
				if (m_SavePoints.Count == 0)
				{
					if (commit) m_Transaction.Commit(); else m_Transaction.Rollback();
					m_Transaction.Dispose();
					m_Transaction = null;
				}
				else if (commit)
					m_Transaction.Release(savePoint);
				else
					m_Transaction.Rollback(savePoint);
				return Result.Success;
			}
			catch (Exception e)
			{
				return new Result(2042, ResultSeverity.Error, e);
			}
		}
	}

	/// <summary>Named parameters of a SQL statement (@name in the text).</summary>
	public class DBParameterCollection : List<KeyValuePair<string, object>>
	{
		public void Add(string name, object value)
		{
			Add(new KeyValuePair<string, object>(name, value));
		}
	}
}

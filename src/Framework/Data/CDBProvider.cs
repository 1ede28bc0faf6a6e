/*
 * Runs SQL for a named PostgreSQL database through Npgsql, keeping a per-thread session that holds
 * the connection, the transaction and a stack of savepoint names. CreateCommand ties each command
 * to the calling thread's open transaction, so Fill and Execute run inside whatever
 * BeginTransaction started. EndTransaction unwinds the stack to the named entry, then ends either
 * the whole transaction or one savepoint.
 */
namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Npgsql;

	/// <summary>
	/// A named database. The components of one provider share a connection on each thread, and
	/// its transactions nest: the outermost begins and commits, inner ones are savepoints.
	/// </summary>
	public class CDBProvider
	{
		/// <summary>One thread's connection, its open transaction and the savepoints in it.</summary>
		private class Session
		{
			public readonly Stack<string> SavePoints = new Stack<string>();
			public NpgsqlConnection Connection;
			public NpgsqlTransaction Transaction;
		}

		/// <summary>
		/// Each thread gets its own session on first access, so no two threads share a session.
		/// </summary>
		private readonly System.Threading.ThreadLocal<Session> m_Sessions = new System.Threading.ThreadLocal<Session>(() => new Session());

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
				Session session = m_Sessions.Value;
				// A thread's connection is opened on its first use and kept for that thread's
				// later calls.
				if (session.Connection == null)
				{
					session.Connection = new NpgsqlConnection(ConnectionString);
					session.Connection.Open();
				}
				return session.Connection;
			}
		}

		public NpgsqlCommand CreateCommand(string sql, DBParameterCollection parameters)
		{
			// The session's transaction is null when none is open; otherwise the command runs
			// inside it.
			NpgsqlCommand command = new NpgsqlCommand(sql, Connection, m_Sessions.Value.Transaction);
			// Null values become DBNull.Value so they are sent as SQL NULL.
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
			Session session = m_Sessions.Value;
			try
			{
				if (session.Transaction == null)
					session.Transaction = Connection.BeginTransaction();
				else
					session.Transaction.Save(savePoint);
				// The name is pushed only after the begin or save succeeds, so a failure leaves
				// the stack unchanged. The outermost name is never a real savepoint.
				session.SavePoints.Push(savePoint);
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
			Session session = m_Sessions.Value;
			if (session.Transaction == null || !session.SavePoints.Contains(savePoint))
				return new Result(2041, ResultSeverity.Error, "No open transaction named " + savePoint);
			try
			{
				// Entries above the named one are dropped without their own release, because
				// ending an earlier savepoint in PostgreSQL also ends later ones. Example: after
				// Begin A and Begin B, Commit A pops B and then A; the stack empties and the whole
				// transaction commits. Rollback B instead pops only B and rolls back to savepoint
				// B.
				while (session.SavePoints.Peek() != savePoint)
					session.SavePoints.Pop();
				session.SavePoints.Pop();
				if (session.SavePoints.Count == 0)
				{
					try
					{
						if (commit) session.Transaction.Commit(); else session.Transaction.Rollback();
					}
					finally
					{
						// The transaction is disposed and cleared even if commit or rollback
						// throws, so the next BeginTransaction starts a new one.
						session.Transaction.Dispose();
						session.Transaction = null;
					}
				}
				else if (commit)
					session.Transaction.Release(savePoint);
				else
					session.Transaction.Rollback(savePoint);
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

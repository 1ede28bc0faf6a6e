/*
 * Init stores a schema and a provider, and the other methods run SQL through that provider.
 * SelectMax builds a select max() over the schema's table, with optional criteria. Both ExecSQL
 * overloads pass SQL straight to DataServices.ExecSQL. Call Init first, since every other call
 * reads Schema and Provider.
 */
namespace Welririx.Core.Data
{
	using System;
	using System.Data;

	/// <summary>Runs queries over a schema on a provider.</summary>
	public class DataSource
	{
		public CDBSchema Schema { get; private set; }
		public CDBProvider Provider { get; private set; }

		public Result Init(CDBSchema schema, CDBProvider provider)
		{
			Schema = schema;
			Provider = provider;
			// Both values are stored even when the provider is null, so later calls on it fail
			// with code 2035.
			return provider == null ? new Result(2061, ResultSeverity.Error, "No provider to initialise the data source with.") : Result.Success;
		}

		/// <summary>The highest value of the first selected expression over the rows that match.</summary>
		public Result SelectMax(DBOperativeCollection select, DBOperativeCollection where, out object maxValue)
		{
			maxValue = null;
			try
			{
				DBQuery query = Schema.NewQuery();
				string column = select[0].ToExpression(query);
				string condition = where != null && where.Count > 0 ? " where " + where.ToSql(query) : "";
				// When no row matches, max() still returns one row, and its null arrives as DBNull
				// rather than null.
				maxValue = Provider.Fill("select max(" + column + ") from " + query.From + condition, query.Parameters).Tables[0].Rows[0][0];
				return Result.Success;
			}
			catch (Exception e)
			{
				return new Result(2035, ResultSeverity.Error, e.Message, e);
			}
		}

		public Result ExecSQL(string sql, out DataSet dataSet)
		{
			return DataServices.ExecSQL(Provider, sql, null, out dataSet);
		}

		public Result ExecSQL(string sql, DBParameterCollection parameters, ref DataSet dataSet)
		{
			// Whatever dataSet held on entry is replaced.
			return DataServices.ExecSQL(Provider, sql, parameters, out dataSet);
		}
	}
}

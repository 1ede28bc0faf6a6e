namespace Welririx.Core
{
	using System;
	using System.Data;
	using System.Text.RegularExpressions;
	using Welririx.Core.Data;

	/// <summary>Runs SQL on a provider.</summary>
	public static class DataServices
	{
		/// <summary>
		/// Runs a statement; a query's rows come back in dataSet. A bare routine name runs that
		/// routine, as SQL Server runs a procedure named alone.
		/// </summary>
		public static Result ExecSQL(CDBProvider provider, string sql, DBParameterCollection parameters, out DataSet dataSet)
		{
			dataSet = new DataSet();
			try
			{
				if (Regex.IsMatch(sql, @"^\s*[A-Za-z_][\w.]*\s*$")) sql = "select * from " + sql.Trim() + "()";
				dataSet = provider.Fill(sql, parameters);
				return Result.Success;
			}
			catch (Exception e)
			{
				return new Result(2035, ResultSeverity.Error, e.Message, e);
			}
		}
	}
}

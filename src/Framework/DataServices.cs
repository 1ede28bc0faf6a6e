namespace Welririx.Core
{
	using System;
	using System.Data;
	using Welririx.Core.Data;

	/// <summary>Runs SQL on a provider.</summary>
	public static class DataServices
	{
		/// <summary>Runs a statement; a query's rows come back in dataSet.</summary>
		public static Result ExecSQL(CDBProvider provider, string sql, DBParameterCollection parameters, out DataSet dataSet)
		{
			dataSet = new DataSet();
			try
			{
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

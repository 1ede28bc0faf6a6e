namespace Welririx.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// How bad a result item is. Only Success items make a success; everything above Warning is a
	/// failure; Information and Warning items are neither.
	/// </summary>
	[Serializable]
	public enum ResultSeverity
	{
		Success,
		Information,
		Warning,
		Fail,
		Error,
		Severe,
		Critical,
		Fatal,
		FatalError
	}

	/// <summary>One message of a Result.</summary>
	[Serializable]
	public class ResultItem
	{
		public long Code { get; private set; }
		public ResultSeverity Severity { get; private set; }
		public string Message { get; private set; }
		public Exception Exception { get; private set; }

		public ResultItem(long code, ResultSeverity severity, string message, Exception exception)
		{
			Code = code;
			Severity = severity;
			Message = message;
			Exception = exception;
		}
	}

	/// <summary>
	/// The outcome of an operation: a list of coded items. An empty result is a success, and so is
	/// NoDataFound; the shared Success and NoDataFound are never changed, Add and + return a new Result.
	/// </summary>
	[Serializable]
	public class Result
	{
		public const long NoDataFoundCode = 1;

		public static readonly Result Success = new Result();
		public static readonly Result NoDataFound = new Result(NoDataFoundCode, ResultSeverity.Success, "No data found.");

		private readonly List<ResultItem> m_Items = new List<ResultItem>();

		public Result()
		{
		}

		public Result(long code, ResultSeverity severity, string message) : this(code, severity, message, (Exception)null)
		{
		}

		public Result(long code, ResultSeverity severity, Exception exception) : this(code, severity, exception.Message, exception)
		{
		}

		public Result(long code, ResultSeverity severity, string message, Exception exception)
		{
			m_Items.Add(new ResultItem(code, severity, message, exception));
		}

		public Result(long code, string source, ResultSeverity severity, string message) : this(code, severity, message)
		{
		}

		public Result(long code, ResultSeverity severity, string message, string source, string target, string propertyName, object value, int line, int position, int index)
			: this(code, severity, message)
		{
		}

		public ResultItem this[int index]
		{
			get { return m_Items[index]; }
		}

		public int Count
		{
			get { return m_Items.Count; }
		}

		public bool IsSuccess
		{
			get { return m_Items.All(i => i.Severity == ResultSeverity.Success); }
		}

		public bool HasFailed
		{
			get { return m_Items.Any(i => i.Severity > ResultSeverity.Warning); }
		}

		public bool IsNoDataFound
		{
			get { return m_Items.Any(i => i.Code == NoDataFoundCode && i.Severity == ResultSeverity.Success); }
		}

		public string Description
		{
			get { return string.Join(Environment.NewLine, m_Items.Select(i => string.IsNullOrEmpty(i.Message) && i.Exception != null ? i.Exception.Message : i.Message)); }
		}

		/// <summary>Returns a result holding the items of both; neither is changed.</summary>
		public Result Add(Result other)
		{
			if (other == null || other.m_Items.Count == 0) return this;
			if (m_Items.Count == 0) return other;
			Result sum = new Result();
			sum.m_Items.AddRange(m_Items);
			sum.m_Items.AddRange(other.m_Items);
			return sum;
		}

		public static Result operator +(Result left, Result right)
		{
			return left == null ? right : left.Add(right);
		}

		/// <summary>Throws a ResultException when this result has failed.</summary>
		public void Assert()
		{
			Assert(null);
		}

		public void Assert(string message)
		{
			if (HasFailed) throw new ResultException(this, message);
		}

		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>An exception that carries a failed Result.</summary>
	[Serializable]
	public class ResultException : Exception
	{
		public Result Result { get; private set; }

		public ResultException(Result result) : this(result, null)
		{
		}

		public ResultException(Result result, string message)
			: base(string.IsNullOrEmpty(message) ? result.Description : message + Environment.NewLine + result.Description)
		{
			Result = result;
		}
	}
}

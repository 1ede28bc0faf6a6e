namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>How a column is compared with a value.</summary>
	public enum ComparisonOperator
	{
		Equal,
		NotEqual,
		GreaterThan,
		GreaterThanOrEqual,
		LessThan,
		LessThanOrEqual,
		IsNull,
		IsNotNull,
		Contains,
		StartsWith,
		Like
	}

	/// <summary>The SQL functions an operative can apply to a column.</summary>
	public enum FunctionType
	{
		IsNULL
	}

	/// <summary>One criterion of a load, or one expression of its select list or order.</summary>
	[Serializable]
	public abstract class DBOperative
	{
		/// <summary>The SQL condition, adding its values to the query's parameters.</summary>
		public abstract string ToSql(DBQuery query);

		/// <summary>The SQL expression, for a select list or an order by.</summary>
		public abstract string ToExpression(DBQuery query);
	}

	/// <summary>The criteria of a load, all of which must hold.</summary>
	[Serializable]
	public class DBOperativeCollection : List<DBOperative>
	{
		public string ToSql(DBQuery query)
		{
			return string.Join(" and ", this.Select(o => o.ToSql(query)));
		}
	}

	/// <summary>
	/// A column named by its product family and common ID path, "Table.Column" or through
	/// foreign keys "Table.Reference.Column", compared with a value.
	/// </summary>
	[Serializable]
	public class IDOperativeByCommonID : DBOperative
	{
		public string ProductFamily { get; private set; }
		public string CommonID { get; private set; }
		public ComparisonOperator Operator { get; private set; }
		public object Value { get; private set; }

		public IDOperativeByCommonID(string productFamily, string commonID)
			: this(productFamily, commonID, ComparisonOperator.Equal, null)
		{
		}

		public IDOperativeByCommonID(string productFamily, string commonID, object value)
			: this(productFamily, commonID, ComparisonOperator.Equal, value)
		{
		}

		public IDOperativeByCommonID(string productFamily, string commonID, ComparisonOperator op, object value)
		{
			ProductFamily = productFamily;
			CommonID = commonID;
			Operator = op;
			Value = value;
		}

		public override string ToSql(DBQuery query)
		{
			return query.Compare(ToExpression(query), Operator, Value);
		}

		public override string ToExpression(DBQuery query)
		{
			return query.Column(ProductFamily, CommonID);
		}
	}

	/// <summary>A function of another operative's column: IsNULL gives the value where the column is null.</summary>
	[Serializable]
	public class IDOpFunction : DBOperative
	{
		public FunctionType Function { get; private set; }
		public DBOperative Operand { get; private set; }
		public object Argument { get; private set; }

		public IDOpFunction(FunctionType function, DBOperative operand, object argument)
		{
			Function = function;
			Operand = operand;
			Argument = argument;
		}

		public override string ToSql(DBQuery query)
		{
			return ToExpression(query) + " is not null";
		}

		public override string ToExpression(DBQuery query)
		{
			return "coalesce(" + Operand.ToExpression(query) + ", " + query.Parameter(Argument) + ")";
		}
	}
}

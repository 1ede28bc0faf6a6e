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

	/// <summary>One criterion of a load.</summary>
	[Serializable]
	public abstract class DBOperative
	{
		/// <summary>The SQL condition, adding its values to parameters.</summary>
		public abstract string ToSql(SchemaTable table, DBParameterCollection parameters);
	}

	/// <summary>The criteria of a load, all of which must hold.</summary>
	[Serializable]
	public class DBOperativeCollection : List<DBOperative>
	{
		public string ToSql(SchemaTable table, DBParameterCollection parameters)
		{
			return string.Join(" and ", this.Select(o => o.ToSql(table, parameters)));
		}
	}

	/// <summary>Compares a column named by "TableCommonID.ColumnCommonID" of a product family with a value.</summary>
	[Serializable]
	public class IDOperativeByCommonID : DBOperative
	{
		public string ProductFamily { get; private set; }
		public string CommonID { get; private set; }
		public ComparisonOperator Operator { get; private set; }
		public object Value { get; private set; }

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

		public override string ToSql(SchemaTable table, DBParameterCollection parameters)
		{
			return Compare(ResolveColumn(table).Name, Operator, Value, parameters);
		}

		/// <summary>The column named by CommonID, in the loading table or another of the family.</summary>
		public SchemaColumn ResolveColumn(SchemaTable table)
		{
			int dot = CommonID.LastIndexOf('.');
			string tableID = CommonID.Substring(0, dot);
			string columnID = CommonID.Substring(dot + 1);
			SchemaTable owner = table != null && string.Equals(table.CommonID, tableID, StringComparison.OrdinalIgnoreCase)
				? table : SchemaLoader.FindByCommonID(ProductFamily, tableID);
			SchemaColumn column = owner == null ? null : owner.GetColumnByCommonID(columnID);
			if (column == null) throw new ArgumentException("No column " + CommonID + " in product family " + ProductFamily);
			return column;
		}

		internal static string Compare(string column, ComparisonOperator op, object value, DBParameterCollection parameters)
		{
			string p = "@p" + parameters.Count;
			switch (op)
			{
				case ComparisonOperator.IsNull: return column + " is null";
				case ComparisonOperator.IsNotNull: return column + " is not null";
				case ComparisonOperator.Contains: value = "%" + value + "%"; break;
				case ComparisonOperator.StartsWith: value = value + "%"; break;
			}
			parameters.Add(p.Substring(1), value);
			switch (op)
			{
				case ComparisonOperator.NotEqual: return column + " <> " + p;
				case ComparisonOperator.GreaterThan: return column + " > " + p;
				case ComparisonOperator.GreaterThanOrEqual: return column + " >= " + p;
				case ComparisonOperator.LessThan: return column + " < " + p;
				case ComparisonOperator.LessThanOrEqual: return column + " <= " + p;
				case ComparisonOperator.Contains:
				case ComparisonOperator.StartsWith:
				case ComparisonOperator.Like: return column + " like " + p;
				default: return column + " = " + p;
			}
		}
	}
}

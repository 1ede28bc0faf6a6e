/*
 * Builds the parts of one SQL select over a schema table. Parameter records each value under a
 * fresh placeholder, Column turns a dotted common ID path into a qualified column and records a
 * join for each foreign key it crosses, and Compare writes a condition. From is the table followed
 * by every join recorded so far, so it should be read only after the columns are resolved.
 * Parameters and joins only grow, so one DBQuery serves one statement.
 */
namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A select over one table: resolves common ID paths to its columns, joining the tables
	/// that foreign key columns lead to, and gathers the parameters.
	/// </summary>
	public class DBQuery
	{
		private readonly List<string> m_Joins = new List<string>();

		public SchemaTable Table { get; private set; }
		public DBParameterCollection Parameters { get; private set; }

		public DBQuery(SchemaTable table)
		{
			Table = table;
			Parameters = new DBParameterCollection();
		}

		public string From
		{
			get { return Table.QualifiedName + string.Concat(m_Joins); }
		}

		public string Parameter(object value)
		{
			// Names follow the count of parameters: p0, then p1, and so on. This keeps each
			// placeholder unique within this query.
			string name = "p" + Parameters.Count;
			Parameters.Add(name, value);
			return "@" + name;
		}

		/// <summary>The qualified column that a common ID path of a product family names.</summary>
		public string Column(string productFamily, string path)
		{
			string[] parts = path.Split('.');
			// The first part names either this table or a table of the product family that has
			// that common ID.
			SchemaTable table = Table.Matches(parts[0]) ? Table : SchemaLoader.FindByCommonID(productFamily, parts[0]);
			if (table == null) throw new ArgumentException("No table " + parts[0] + " in product family " + productFamily);
			for (int i = 1; ; i++)
			{
				// A part is matched first as a column's common ID, then as a column name.
				SchemaColumn column = table.GetColumnByCommonID(parts[i]) ?? table.GetColumn(parts[i]);
				if (column == null) throw new ArgumentException("No column " + parts[i] + " in " + table.QualifiedName);
				string qualified = table.QualifiedName + "." + column.Name;
				if (i == parts.Length - 1) return qualified;

				// For a path such as "A.B.C", column B must carry a foreign key given as
				// "Family.CommonID". The table it names is joined on its FKeyColName column, and C
				// is then resolved in that table.
				int dot = column.FKeyAsCommonID == null ? -1 : column.FKeyAsCommonID.IndexOf('.');
				SchemaTable next = dot < 0 ? null : SchemaLoader.FindByCommonID(column.FKeyAsCommonID.Substring(0, dot), column.FKeyAsCommonID.Substring(dot + 1));
				if (next == null) throw new ArgumentException(qualified + " refers to no table");
				string join = " join " + next.QualifiedName + " on " + qualified + " = " + next.QualifiedName + "." + column.FKeyColName;
				// A join that is already recorded is not added again, so paths that share a prefix
				// join its tables only once.
				if (!m_Joins.Contains(join)) m_Joins.Add(join);
				table = next;
			}
		}

		/// <summary>The condition that compares a column with a value; text criteria ignore case, as the product's database does.</summary>
		public string Compare(string column, ComparisonOperator op, object value)
		{
			switch (op)
			{
				case ComparisonOperator.IsNull: return column + " is null";
				case ComparisonOperator.IsNotNull: return column + " is not null";
				case ComparisonOperator.NotEqual: return column + " <> " + Parameter(value);
				case ComparisonOperator.GreaterThan: return column + " > " + Parameter(value);
				case ComparisonOperator.GreaterThanOrEqual: return column + " >= " + Parameter(value);
				case ComparisonOperator.LessThan: return column + " < " + Parameter(value);
				case ComparisonOperator.LessThanOrEqual: return column + " <= " + Parameter(value);
				// Contains puts "%" on both sides of the value and StartsWith puts it after;
				// "ilike" matches without regard to case.
				case ComparisonOperator.Contains: return column + " ilike " + Parameter("%" + value + "%");
				case ComparisonOperator.StartsWith: return column + " ilike " + Parameter(value + "%");
				case ComparisonOperator.Like: return column + " ilike " + Parameter(value);
				// Equal, and any operator without a case of its own, compares with "=".
				default: return column + " = " + Parameter(value);
			}
		}
	}
}

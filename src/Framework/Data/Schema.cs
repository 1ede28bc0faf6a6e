namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;

	/// <summary>What kind of table a schema table describes.</summary>
	[Flags]
	public enum TableType
	{
		Ordinary = 0,
		Concrete = 1,
		Base = 2,
		SystemData = 4,
		StandardImportExport = 8,
		Dynamic = 16,
		Table = 32,
		Genesis = 64,
		HomogeneousCached = 128
	}

	/// <summary>A table's description: its name, owner, common ID and columns.</summary>
	[Serializable]
	public class SchemaTable
	{
		public string Name;
		public string Owner;
		public string CommonID;
		public string ProductFamily;
		public bool HasNullRec;
		public string Moniker;
		public TableType TableType;
		public readonly OrderedDictionary Columns = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
		public readonly List<string> PrimaryKeyColl = new List<string>();
		public readonly List<string> UniqueConstraintColl = new List<string>();

		/// <summary>The table as SQL names it: owner.name.</summary>
		public string QualifiedName
		{
			get { return Owner + "." + Name; }
		}

		public IEnumerable<SchemaColumn> AllColumns
		{
			get { foreach (SchemaColumn column in Columns.Values) yield return column; }
		}

		public SchemaColumn GetColumn(string name)
		{
			return (SchemaColumn)Columns[name];
		}

		/// <summary>True when a name is this table's common ID or name, ignoring case.</summary>
		public bool Matches(string name)
		{
			return string.Equals(CommonID, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Name, name, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The column whose common ID is given, ignoring case; null when none.</summary>
		public SchemaColumn GetColumnByCommonID(string commonID)
		{
			foreach (SchemaColumn column in AllColumns)
				if (string.Equals(column.CommonID, commonID, StringComparison.OrdinalIgnoreCase)) return column;
			return null;
		}
	}

	/// <summary>A column's description. DataType is I (int), T (date and time), or V, N, L (text).</summary>
	[Serializable]
	public class SchemaColumn
	{
		public string Name;
		public string CommonID;
		public string DataType;
		public SchemaTable ParentObject;
		public int Length;
		public int UseSearchOrder;
		public int ShowSearchOrder;
		public string DefaultValue;
		public bool HasCheckConstraint;
		public string Key;
		public string RefTable;
		public string FKey;
		public string FKeyAsCommonID;
		public string FKeyColName;

		/// <summary>Converts a database value to the type the component's field holds.</summary>
		public object FromDatabase(object value)
		{
			switch (DataType)
			{
				case "I":
					return value is DBNull || value == null ? (object)Business.NullDefault.IntDefault : Convert.ToInt32(value);
				case "T":
					return value is DBNull || value == null ? Business.NullDefault.DateTimeDefault : Convert.ToDateTime(value);
				default:
					return value is DBNull || value == null ? Business.NullDefault.StringDefault : Convert.ToString(value);
			}
		}
	}

	/// <summary>A reference to one column of a table.</summary>
	[Serializable]
	public class DBRef
	{
		public string Table;
		public string Column;

		public DBRef(string table, string column)
		{
			Table = table;
			Column = column;
		}
	}

	/// <summary>Links a child table's column to its parent table's column.</summary>
	[Serializable]
	public class DBParentLinkage
	{
		public string ChildColumn;
		public string ParentColumn;
		public string ParentTable;

		public DBParentLinkage(string childColumn, string parentColumn, string parentTable)
		{
			ChildColumn = childColumn;
			ParentColumn = parentColumn;
			ParentTable = parentTable;
		}
	}

	/// <summary>A foreign key between two tables, named by family and table.</summary>
	[Serializable]
	public class CRelation
	{
		public string Name;
		public string FromProdFamAndTable;
		public string FromKey;
		public string ToProdFamAndTable;
		public string ToKey;
		public string CommonID;
	}

	/// <summary>The foreign keys of components, by constraint name.</summary>
	[Serializable]
	public class RelationPool : Dictionary<string, CRelation>
	{
	}
}

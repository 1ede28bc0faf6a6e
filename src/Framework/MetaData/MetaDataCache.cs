namespace Welririx.MetaData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Welririx.Core;
	using Welririx.Core.Data;

	/// <summary>The metadata cache that code generation reads, for the work that runs in its context.</summary>
	public static class MetadataCacheService
	{
		/// <summary>
		/// Each thread has its own current cache, null until RunInContext sets one.
		/// </summary>
		[ThreadStatic] private static MetaDataCache s_Current;

		public static bool IsMetadataCacheAvailable
		{
			get { return s_Current != null; }
		}

		public static MetaDataCache Current
		{
			get { return s_Current; }
		}

		/// <summary>Runs work with the cache as the current one.</summary>
		public static void RunInContext(MetaDataCache cache, Action work)
		{
			MetaDataCache previous = s_Current;
			s_Current = cache;
			try
			{
				work();
			}
			finally
			{
				// Restores the earlier cache even when work throws, so nested contexts unwind in
				// order.
				s_Current = previous;
			}
		}
	}

	/// <summary>Metadata read from a provider's METADATA tables.</summary>
	public class MetaDataCache
	{
		public DatabaseConstraintInfo DatabaseConstraintInfo { get; private set; }

		public void Init(CDBProvider provider)
		{
			DatabaseConstraintInfo = new DatabaseConstraintInfo(provider);
		}
	}

	/// <summary>A foreign key: a column of one product family's table that refers to a column of another's.</summary>
	public class ConstraintInfo
	{
		public string Name;
		public string Family;
		public string Table;
		public string Column;
		public string ReferencedFamily;
		public string ReferencedOwner;
		public string ReferencedTable;
		public string ReferencedColumn;
	}

	/// <summary>The foreign keys of the product families, loaded a family at a time.</summary>
	public class DatabaseConstraintInfo
	{
		private readonly CDBProvider m_Provider;
		/// <summary>
		/// Family names are matched ignoring case.
		/// </summary>
		private readonly Dictionary<string, List<ConstraintInfo>> m_ByFamily = new Dictionary<string, List<ConstraintInfo>>(StringComparer.OrdinalIgnoreCase);

		public DatabaseConstraintInfo(CDBProvider provider)
		{
			m_Provider = provider;
		}

		/// <summary>The foreign keys of a family's tables as last loaded; none before.</summary>
		public IList<ConstraintInfo> GetConstraints(string family)
		{
			List<ConstraintInfo> constraints;
			// An unknown family gets a new empty list, which is not stored.
			return m_ByFamily.TryGetValue(family, out constraints) ? constraints : new List<ConstraintInfo>();
		}

		/// <summary>Loads afresh the foreign keys of the tables of the product family with that key.</summary>
		public Result LoadConstraintsForOwner(int productFamilyKey)
		{
			// Only foreign keys (type 'F') whose referencing column is in this family; the
			// referenced table may be in another family.
			const string sql = @"select cons.name as consname, fam.name as family, tbl.name as tbl, col.name as col,
				rfam.name as rfamily, rfam.owner as rowner, rtbl.name as rtbl, rcol.name as rcol
				from metadata.dbconstraint cons
				join metadata.dbcolumnconstraintlink link on link.constraintkey = cons.constraintkey
				join metadata.dbcolumn col on col.columnkey = link.columnkey
				join metadata.dbcolumn rcol on rcol.columnkey = link.refcolumnkey
				join metadata.dbtable tbl on tbl.tablekey = col.tablekey
				join metadata.dbtable rtbl on rtbl.tablekey = rcol.tablekey
				join metadata.productfamily fam on fam.prodfamilykey = tbl.prodfamilykey
				join metadata.productfamily rfam on rfam.prodfamilykey = rtbl.prodfamilykey
				where cons.type = 'F' and fam.prodfamilykey = @family";
			DBParameterCollection parameters = new DBParameterCollection();
			parameters.Add("family", productFamilyKey);
			DataSet rows;
			Result result = DataServices.ExecSQL(m_Provider, sql, parameters, out rows);
			if (result.HasFailed) return result;
			List<ConstraintInfo> constraints = new List<ConstraintInfo>();
			string familyName = null;
			foreach (DataRow row in rows.Tables[0].Rows)
			{
				// Every row carries the same family name, as all are filtered by one key.
				familyName = (string)row["family"];
				constraints.Add(new ConstraintInfo
				{
					Name = (string)row["consname"], Family = familyName, Table = (string)row["tbl"], Column = (string)row["col"],
					ReferencedFamily = (string)row["rfamily"], ReferencedOwner = (string)row["rowner"], ReferencedTable = (string)row["rtbl"], ReferencedColumn = (string)row["rcol"]
				});
			}
			if (familyName == null)
			{
				// No foreign key left: the family's name, to forget the ones loaded before.
				result = DataServices.ExecSQL(m_Provider, "select name from metadata.productfamily where prodfamilykey = @family", parameters, out rows);
				if (result.HasFailed) return result;
				// A key with no family leaves the cache unchanged.
				if (rows.Tables[0].Rows.Count > 0) familyName = (string)rows.Tables[0].Rows[0][0];
			}
			// Replaces the family's earlier list whole rather than merging into it.
			if (familyName != null) m_ByFamily[familyName] = constraints;
			return result;
		}
	}
}

namespace Welririx.Core.Data
{
	using System;
	using System.Collections;
	using System.Data;

	/// <summary>Answers from the METADATA tables.</summary>
	public static class MDStaticHelp
	{
		/// <summary>
		/// The monikers (Owner.Family.CommonID) of the tables that a foreign key links to the table of a
		/// product family's component, either way; with agencyOnly, only those of families that Welririx
		/// does not own, else the component's own moniker too.
		/// </summary>
		public static Result FindLinkedObjects(CDBProvider provider, string productFamily, string componentName, bool agencyOnly, ref ArrayList monikers)
		{
			monikers = new ArrayList();
			const string tables = @"metadata.dbcolumnconstraintlink link
				join metadata.dbconstraint cons on cons.constraintkey = link.constraintkey and cons.type = 'F'
				join metadata.dbcolumn col on col.columnkey = link.columnkey
				join metadata.dbcolumn refcol on refcol.columnkey = link.refcolumnkey";
			string sql = @"select distinct pf.owner, pf.name, tbl.commonid from (
				select col.tablekey as tablekey, refcol.tablekey as linkedkey from " + tables + @"
				union select refcol.tablekey, col.tablekey from " + tables + @"
				union select tablekey, tablekey from metadata.dbtable where not @agencyOnly) links
				join metadata.dbtable self on self.tablekey = links.linkedkey
				join metadata.productfamily selfpf on selfpf.prodfamilykey = self.prodfamilykey
				join metadata.dbtable tbl on tbl.tablekey = links.tablekey
				join metadata.productfamily pf on pf.prodfamilykey = tbl.prodfamilykey
				where selfpf.name = @family and self.commonid = @component
				and (not @agencyOnly or upper(pf.owner) <> 'WELRIRIX')
				order by 1, 2, 3";
			DBParameterCollection parameters = new DBParameterCollection();
			parameters.Add("family", productFamily);
			parameters.Add("component", componentName);
			parameters.Add("agencyOnly", agencyOnly);
			DataSet rows;
			Result result = DataServices.ExecSQL(provider, sql, parameters, out rows);
			if (result.HasFailed) return result;
			foreach (DataRow row in rows.Tables[0].Rows)
				monikers.Add(row["owner"] + "." + row["name"] + "." + row["commonid"]);
			return monikers.Count == 0 ? Result.NoDataFound : Result.Success;
		}
	}
}

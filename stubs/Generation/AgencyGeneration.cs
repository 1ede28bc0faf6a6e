// Stand-in for the metadata-driven code generator of whole product families, which is not part
// of this server. It writes one placeholder source file a table of the family into the generation
// folder, and its Compile only checks that the agency families that the family's foreign keys refer
// to were generated before it; it generates and compiles no business objects.
namespace Welririx.MetaData.Generation
{
	using System.Data;
	using System.IO;
	using System.Linq;
	using Welririx.Core;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Data;

	public class AgencyGeneration
	{
		private readonly string m_RootPath;
		private readonly IAccessUser m_User;

		public AgencyGeneration(string generationRootPath, IAccessUser user)
		{
			m_RootPath = generationRootPath;
			m_User = user;
		}

		/// <summary>Writes &lt;root&gt;/&lt;family&gt;/&lt;table&gt;.cs for each table of the family in METADATA.</summary>
		public Result Generate(string productFamily)
		{
			DBParameterCollection parameters = new DBParameterCollection();
			parameters.Add("family", productFamily);
			DataSet rows;
			Result result = DataServices.ExecSQL(m_User.GetProvider(),
				"select tbl.commonid from metadata.dbtable tbl join metadata.productfamily pf on pf.prodfamilykey = tbl.prodfamilykey where pf.name = @family order by 1",
				parameters, out rows);
			if (result.HasFailed) return result;
			if (rows.Tables[0].Rows.Count == 0)
				return new Result(53030, ResultSeverity.Error, "Product family " + productFamily + " has no tables to generate.");
			string folder = Path.Combine(m_RootPath, productFamily);
			Directory.CreateDirectory(folder);
			foreach (DataRow row in rows.Tables[0].Rows)
				File.WriteAllText(Path.Combine(folder, row[0] + ".cs"), "// " + productFamily + "." + row[0] + ": placeholder of the stand-in generator" + System.Environment.NewLine);
			return result;
		}

		/// <summary>Fails when an agency family that this one refers to has not been generated yet.</summary>
		public Result Compile(string productFamily)
		{
			if (!MetadataCacheService.IsMetadataCacheAvailable) return Result.Success;
			string missing = MetadataCacheService.Current.DatabaseConstraintInfo.GetConstraints(productFamily)
				.Where(c => !string.Equals(c.ReferencedOwner, "Welririx", System.StringComparison.OrdinalIgnoreCase))
				.Select(c => c.ReferencedFamily).FirstOrDefault(f => f != productFamily && !Directory.Exists(Path.Combine(m_RootPath, f)));
			return missing == null ? Result.Success
				: new Result(53031, ResultSeverity.Error, productFamily + " refers to " + missing + ", which is not generated yet.");
		}
	}
}

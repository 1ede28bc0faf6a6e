/*
 * Defines the "Server folder" collection, whose tests run one at a time, and tests RebuildFormulas
 * against files in a temporary server folder and against metadata rows. One test rebuilds applets
 * listed in AgencyPersonalization.config and checks that assembly numbers, config entries and
 * control registrations move to the new name. Another adds related agency families to METADATA and
 * runs a full rebuild, checking the generated sources, the formula assemblies and how
 * MetaDataCache reloads constraints. The last test checks which generated files clearing removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.AgencyUtils;
using Welririx.Core.Security;
using Welririx.MetaData;
using Xunit;
using static Welririx.Core.Tests.TestComponents;

namespace Welririx.Core.Tests
{
	/// <summary>The tests that rebuild into ServerApplication.Path run one at a time, apart from the others.</summary>
	[CollectionDefinition("Server folder", DisableParallelization = true)]
	public class ServerFolderCollection
	{
	}

	[Collection("Server folder")]
	public class RebuildTests
	{
		private static RebuildFormulas NewRebuild()
		{
			// Built on each call, so it takes ServerApplication.Path as it stands inside the
			// current ServerFolder.
			return new RebuildFormulas(ServerApplication.Path, ServerApplication.ProviderName, UserSecurityService.CurrentUser.UserName);
		}

		private static System.Data.DataSet Sql(string sql)
		{
			System.Data.DataSet rows;
			// The SQL text serves as the failure message, and the returned DataSet holds any rows.
			DataServices.ExecSQL(((IReadOnlyComponent)UserSecurityService.CurrentUser).GetProvider(), sql, null, out rows).Assert(sql);
			return rows;
		}

		/// <summary>Writes the applet config and sources: Good builds, Missing has no source, Broken does not compile.</summary>
		private static void WriteApplets(ServerFolder server, string family)
		{
			// Source paths are the applets folder, the agency_family_ prefix and the class name
			// plus ".cs", so Missing001.dll has no Missing.cs to build from.
			string agency = ServerApplication.AgencyName;
			Directory.CreateDirectory(server.Enhancement("config"));
			File.WriteAllText(server.Enhancement("config", "AgencyPersonalization.config"),
				"<AGENCYEXTENSIONS><EXTCLASSES><NAMESPACE name=\"" + agency + "." + family + "\">" +
				"<EXTCLASS name=\"Missing\" dll=\"" + agency + "_" + family + "_Missing001.dll\" rootpath=\"applets\" />" +
				"<EXTCLASS name=\"Good\" dll=\"" + agency + "_" + family + "_Good001.dll\" rootpath=\"applets\" cont=\"true\" />" +
				"<EXTCLASS name=\"Broken\" dll=\"" + agency + "_" + family + "_Broken001.dll\" rootpath=\"applets\" />" +
				"<EXTCLASS name=\"Outside\" dll=\"Outside.dll\" external=\"true\" />" +
				"</NAMESPACE></EXTCLASSES></AGENCYEXTENSIONS>");
			string source = server.Enhancement("applets", agency + "_" + family + "_");
			Directory.CreateDirectory(server.Enhancement("applets"));
			File.WriteAllText(source + "Good.cs", "namespace A { public class Good { public Welririx.Core.Result Run() { return Welririx.Core.Result.Success; } } }");
			File.WriteAllText(source + "GoodControl.ascx.cs", "namespace A { public class GoodControl : System.Web.UI.UserControl { } }");
			// The stray "int" makes Broken fail to compile.
			File.WriteAllText(source + "Broken.cs", "namespace A { public class Broken { int } }");
			// Both controls register Good001, a name the rebuild has to rewrite.
			File.WriteAllText(server.Enhancement("applets", "Good.ascx"), "<%@ Register name=\"" + agency + "_" + family + "_Good001\" %>\n<div/>");
			File.WriteAllText(server.Enhancement("applets", "Detail.ascx"), "<%@ Control Language=\"C#\" %>\n<%@ Register name=\"" + agency + "_" + family + "_Good001\" %>");
		}

		[Fact]
		public void AppletsCompileIntoNewlyNumberedAssembliesAndTheConfigAndControlsFollow()
		{
			using (ServerFolder server = new ServerFolder())
			{
				string family = Unique("Fam"), prefix = ServerApplication.AgencyName + "_" + family + "_";
				WriteApplets(server, family);
				string errors;
				// The failures of Missing and Broken are only reported in errors, so the overall
				// result is still expected to succeed.
				Result result = NewRebuild().RebuildAllApplets(out errors);

				Assert.True(result.IsSuccess, result.Description);
				// Good is rebuilt under the next number, 001 to 002.
				Assert.True(File.Exists(server.Enhancement("applets", "bin", prefix + "Good002.dll")));
				Assert.Contains("File does not exist", errors);
				Assert.Contains(prefix + "Missing.cs", errors);
				Assert.Contains("Unexpected compile errors", errors);
				XmlDocument config = new XmlDocument();
				config.Load(server.Enhancement("config", "AgencyPersonalization.config"));
				// Only Good's entry changes. Missing and Broken keep 001, and the external
				// Outside.dll is left alone.
				Assert.Equal(new[] { prefix + "Missing001.dll", prefix + "Good002.dll", prefix + "Broken001.dll", "Outside.dll" },
					config.SelectNodes("//EXTCLASS").Cast<XmlElement>().Select(e => e.GetAttribute("dll")));
				Assert.Contains("name=\"" + prefix + "Good002\" %>", File.ReadAllText(server.Enhancement("applets", "Good.ascx")));
				Assert.Contains("name=\"" + prefix + "Good002\" %>", File.ReadAllText(server.Enhancement("applets", "Detail.ascx")));

				// Checks a config round trip: open for writing, set an attribute, save, release
				// the file lock, and the next read sees the attribute.
				XmlDocument held = AgencyConfig.OpenDocToWrite();
				held.DocumentElement.SetAttribute("saved", "held");
				AgencyConfig.SaveDocument(held);
				AgencyConfig.ReleaseFileLock();
				Assert.Equal("held", AgencyConfig.OpenDocToRead().DocumentElement.GetAttribute("saved"));
			}
		}

		[Fact]
		public void RebuildAllGeneratesTheAgencyFamiliesInDependencyOrderThenEveryFormulaAssembly()
		{
			using (ServerFolder server = new ServerFolder())
			{
				string used = Unique("Used"), user = Unique("User"), empty = Unique("Empty");
				// Keys continue from the highest above 1000000, or from 1000000 itself. With none
				// yet, user becomes 1000001, used 1000002 and empty 1000003. User's PERMIT.FEEKEY
				// is linked by FK_PERMIT_FEE to used's FEE.FEEKEY: the constraint takes the table
				// before the newest one and the link takes the two newest columns. Empty gets no
				// table.
				Sql("insert into metadata.productfamily select coalesce(max(prodfamilykey), 1000000) + 1, '" + user + "', 'Agency' from metadata.productfamily where prodfamilykey > 1000000;" +
					"insert into metadata.productfamily select max(prodfamilykey) + 1, '" + used + "', 'Agency' from metadata.productfamily;" +
					"insert into metadata.productfamily select max(prodfamilykey) + 1, '" + empty + "', 'Agency' from metadata.productfamily;" +
					"insert into metadata.dbtable select coalesce(max(tablekey), 1000000) + 1, (select prodfamilykey from metadata.productfamily where name = '" + user + "'), 'PERMIT', 'Permit' from metadata.dbtable where tablekey > 1000000;" +
					"insert into metadata.dbtable select max(tablekey) + 1, (select prodfamilykey from metadata.productfamily where name = '" + used + "'), 'FEE', 'Fee' from metadata.dbtable;" +
					"insert into metadata.dbcolumn select coalesce(max(columnkey), 1000000) + 1, (select tablekey from metadata.dbtable where commonid = 'Permit' and tablekey > 1000000 order by 1 desc limit 1), 'FEEKEY', 'Fee' from metadata.dbcolumn where columnkey > 1000000;" +
					"insert into metadata.dbcolumn select max(columnkey) + 1, (select max(tablekey) from metadata.dbtable), 'FEEKEY', 'FeeKey' from metadata.dbcolumn;" +
					"insert into metadata.dbconstraint select coalesce(max(constraintkey), 1000000) + 1, (select max(tablekey) - 1 from metadata.dbtable), 'FK_PERMIT_FEE', 'F' from metadata.dbconstraint where constraintkey > 1000000;" +
					"insert into metadata.dbcolumnconstraintlink select coalesce(max(linkkey), 1000000) + 1, (select max(constraintkey) from metadata.dbconstraint), (select max(columnkey) - 1 from metadata.dbcolumn), (select max(columnkey) from metadata.dbcolumn) from metadata.dbcolumnconstraintlink where linkkey > 1000000;");
				// A leftover family folder that the full rebuild is expected to remove.
				Directory.CreateDirectory(Path.Combine(server.Path, "GeneratedFiles", "Stale"));
				File.WriteAllText(Path.Combine(server.Path, "GeneratedFiles", "Stale", "Old.cs"), "");
				string formulas = Unique("Fam"), dll = ServerApplication.AgencyName + "_" + formulas + "000.dll";
				IWelririxEvent evt = AddEvent(formulas, "Permit", "OnCalc");
				// The handler starts at version 4 and is expected to come back at 5.
				IEventHandler handler = AddHandler(evt, "Formula", h => { h.SourceCode = "Return Result.Success"; h.DllName = dll; h.DllVersion = "4"; });
				WriteApplets(server, formulas);

				string errors;
				// With false, the missing applet source is not reported, while the later call with
				// the default argument does report it.
				NewRebuild().RebuildAllFormulas(out errors, false);

				Assert.DoesNotContain("File does not exist", errors);
				// Empty has no tables, so only its generation is expected to fail, while user and
				// used produce Permit.cs and Fee.cs.
				Assert.Contains("Failed to generate " + empty, errors);
				Assert.DoesNotContain("Failed to generate " + user, errors);
				Assert.DoesNotContain("Failed to generate " + used, errors);
				Assert.True(File.Exists(Path.Combine(server.Path, "GeneratedFiles", user, "Permit.cs")));
				Assert.True(File.Exists(Path.Combine(server.Path, "GeneratedFiles", used, "Fee.cs")));
				Assert.False(Directory.Exists(Path.Combine(server.Path, "GeneratedFiles", "Stale")));
				Assert.True(File.Exists(server.Enhancement("bin", dll)));
				IEventHandler rebuilt = New<IEventHandler>("Welririx.Core.EventHandler");
				rebuilt.HandlerKey = handler.HandlerKey;
				Assert.Equal(dll, rebuilt.DllName);
				Assert.Equal("5", rebuilt.DllVersion);

				NewRebuild().RebuildAllFormulas(out errors);
				Assert.Contains("File does not exist", errors);

				// Reloaded after its foreign key is gone, a family has no constraints left.
				MetaDataCache cache = new MetaDataCache();
				cache.Init(((IReadOnlyComponent)UserSecurityService.CurrentUser).GetProvider());
				int userKey = (int)Sql("select prodfamilykey from metadata.productfamily where name = '" + user + "'").Tables[0].Rows[0][0];
				// The user family's constraints load by its key and are read back by its name:
				// exactly one, on FEEKEY.
				cache.DatabaseConstraintInfo.LoadConstraintsForOwner(userKey).Assert();
				Assert.Equal("FEEKEY", Assert.Single(cache.DatabaseConstraintInfo.GetConstraints(user)).Column);
				// Removes the links for every column of the user family's tables, which leaves
				// FK_PERMIT_FEE without columns.
				Sql("delete from metadata.dbcolumnconstraintlink where columnkey in (select columnkey from metadata.dbcolumn col join metadata.dbtable tbl on tbl.tablekey = col.tablekey where tbl.prodfamilykey = " + userKey + ")");
				// Reloading is expected to give an empty list, so a reload replaces the earlier
				// constraints.
				cache.DatabaseConstraintInfo.LoadConstraintsForOwner(userKey).Assert();
				Assert.Empty(cache.DatabaseConstraintInfo.GetConstraints(user));
			}
		}

		[Fact]
		public void ClearingGeneratedFilesDeletesOnlyTheSources()
		{
			using (ServerFolder server = new ServerFolder())
			{
				string root = Path.Combine(server.Path, "GeneratedFiles");
				foreach (string family in new[] { "One", "Two" })
				{
					Directory.CreateDirectory(Path.Combine(root, family, "Sub"));
					File.WriteAllText(Path.Combine(root, family, "Sub", "A.cs"), "");
					File.WriteAllText(Path.Combine(root, family, "B.resx"), "");
				}

				// Clearing one family removes its .cs files, including those in subfolders, but
				// keeps the .resx file and leaves other families untouched.
				Assert.True(RebuildFormulas.ClearGeneratedFiles("One").IsSuccess);
				Assert.False(File.Exists(Path.Combine(root, "One", "Sub", "A.cs")));
				Assert.True(File.Exists(Path.Combine(root, "One", "B.resx")));
				Assert.True(File.Exists(Path.Combine(root, "Two", "Sub", "A.cs")));

				// With no family given, every family's sources are cleared, and .resx files are
				// still kept.
				Assert.True(RebuildFormulas.ClearGeneratedFiles().IsSuccess);
				Assert.False(File.Exists(Path.Combine(root, "Two", "Sub", "A.cs")));
				Assert.True(File.Exists(Path.Combine(root, "Two", "B.resx")));
			}
		}
	}
}

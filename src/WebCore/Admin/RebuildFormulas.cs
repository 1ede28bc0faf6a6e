/*
 * Rebuilds an agency's generated assemblies and points configuration and database records at the
 * new files. Applets listed in the agency personalization config are compiled with the C# CodeDOM
 * compiler, after which the config's dll attributes and the .ascx control files are updated.
 * Product families are generated and compiled through AgencyGeneration in dependency order. Event
 * handler formulas that share a dll are wrapped as VB methods in one CodeDOM unit, compiled to a
 * numbered file, and their records moved to it. The constructor must run first, since it prepares
 * the data source, user and VB generator that the later steps share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Reflection;
using System.Collections.Specialized;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.AccessControl;
using Welririx.Core.AgencyUtils;
using Welririx.MetaData;
using Welririx.MetaData.Generation;
using Welririx.MetaData.Validation;
using Welririx.MetaData.DBCodeGen;
using Welririx.MetaDataSettings.Generation;
using Welririx.MetaDataSettings.Templates;
using Welririx.Collections;
using System.Xml;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Linq;
using System.Text.RegularExpressions;
using Welririx.Systems.CodeDom;
using Welririx.Core.ConfigurationNew.Derived.Welririx8;
using Data = Welririx.Core.Data;

namespace Welririx.Core
{
	/// <summary>
	/// Handles rebuilding formulas by creating new assemblies
	/// </summary>
	public class RebuildFormulas : IRebuildFormulas
	{
		/// <summary>
		/// Source name passed to ServerApplication.LogEntry by the static helpers that run without
		/// a user context.
		/// </summary>
		private const string LOGSRC = "RebuildFormulas";

		#region code generation constants' string copies

		private const string Tab = "\t";

		#endregion

		/// <summary>
		/// The VB generator and compiler are static, so every instance shares them and each new
		/// instance replaces them in its constructor. BuildEntireDll uses the generator to render
		/// the unit as text for error mapping, and the compiler to build the assembly.
		/// </summary>
		private static System.CodeDom.Compiler.ICodeGenerator		m_codeGen;
		private static System.CodeDom.Compiler.ICodeCompiler		m_codeCompiler;
		private static System.CodeDom.CodeTypeDeclaration			m_codeType;
		/// <summary>
		/// Created by the first constructor and then reused; the tab indent and C bracing shape the
		/// rendered text that BuildEntireDll splits into lines for error reporting.
		/// </summary>
		private static System.CodeDom.Compiler.CodeGeneratorOptions codeGenOptions = null;
		
		private string				m_ServerPath;
		private string				m_ProviderName;
		private string				m_User;
		private string				m_OriginalPath;
		/// <summary>
		/// Initialised against the named provider in the constructor; every SQL query here runs
		/// through it, and RebuildAllFormulas hands its provider to a temporary metadata cache.
		/// </summary>
		private Data.DataSource		m_Source = new Data.DataSource();
		private Welririx.Core.AccessControl.IAccessUser	m_AccUser = null;
		/// <summary>
		/// Set when the Welririx8 config runs in Debug mode; compilations then include debug
		/// information and keep their temp files through the second TempFileCollection argument.
		/// </summary>
		private bool				m_generateForDebug = false;
		/// <summary>
		/// Maps a product type string from a method signature to the linked agency extension file
		/// names found for it, so a type repeated across handlers and assemblies in one instance
		/// queries metadata only once.
		/// </summary>
		Dictionary<string, ArrayList> _signatureReferenceCache = new Dictionary<string, ArrayList>();

		/// <summary>
		/// Base for this class's own error numbers: ClearGeneratedFiles reports 900003 and
		/// SyncControlFilesAssemblyTag 900004.
		/// </summary>
		private static long NoConfig = 900001L;

		/// <summary>
		/// Steps run in order, each only if the previous ones succeeded: directories, provider
		/// lookup, data source init, then the user load. The accumulated Result only gates those
		/// steps and is not passed on.
		/// </summary>
		public RebuildFormulas(string sServerPath, string sProviderName, string sUser)
		{
			Result res = Result.Success;
			m_ServerPath = sServerPath;
			m_ProviderName = sProviderName;
			m_User = sUser;
			Welririx.Core.Data.CDBProvider provider = null;
			// Creates bin, config and temp under the enhancement directory before anything else
			// needs them.
			this.ValidateAndCreateRequiredDirectories();
			Welririx8Config welririx8Cfg = ServerApplication.ConfigContext.GetConfig("Welririx8") as Welririx8Config;
			// A missing or differently typed config yields null from the as-cast and leaves debug
			// generation off.
			if (welririx8Cfg != null && welririx8Cfg.RuntimeMode == Welririx8Config.RuntimeModes.Debug)
			{
				this.m_generateForDebug = true;
			}
			if (res.IsSuccess)
			{
				res += ServerApplication.GetProvider(m_ProviderName, ref provider) ;
			}
			if (res.IsSuccess)
			{
				res += m_Source.Init(null, provider) ;
			}
			//Get User
			if (res.IsSuccess && provider != null)
			{
				// The user is loaded only when a provider was obtained; it becomes the context for
				// component creation and metadata lookups in later methods.
				res = ServerApplication.NewUserComponent(provider, out m_AccUser);
				if (res.IsSuccess)
				{
					m_AccUser.UserName = m_User;
					res = m_AccUser.Load();
				}
			}
			if (codeGenOptions == null)
			{
				codeGenOptions = new CodeGeneratorOptions();
				codeGenOptions.IndentString = Tab;
				codeGenOptions.BracingStyle = "C";
			}
			// Replaced on every construction, while the options above are kept from the first one.
			m_codeGen = new Microsoft.VisualBasic.VBCodeProvider().CreateGenerator();
			m_codeCompiler  = new Microsoft.VisualBasic.VBCodeProvider().CreateCompiler();

		}

		/// <summary>
		/// Regenerates every agency product family into the GeneratedFiles folder. The folder is
		/// emptied first, then each family is generated in dependency order; a failing family adds
		/// a message to busErrors and the loop continues with the next one.
		/// </summary>
		private Result ProcessAllAgencyProductFamilies(out StringCollection busErrors)
		{
			Result res = Result.Success;
			busErrors = new StringCollection();

			// First, load the available product families and their dependency structure.
			IList<KeyValuePair<string, int>> allProductFamilies = LoadAllAgencyProductFamilies();
			List<KeyValuePair<string, string>> dependencies = LoadProductFamilyDependencies();
			List<string> processedFamilies = new List<string>();
			// processedFamilies starts empty here and is shared through the recursion so each
			// family appears once in the result.
			List<string> orderedProductFamilies = DetermineDependencyOrder(allProductFamilies.Select(x => x.Key).ToList(), dependencies, processedFamilies);

			// Clear out the 'GeneratedFiles' folder
			string generationRootPath = Path.Combine(ServerApplication.Path, "GeneratedFiles");
			DirectoryInfo directory = new DirectoryInfo(generationRootPath);
			// EmptyDirectory removes every file and subfolder, not only the generated .cs files
			// that ClearGeneratedFiles deletes.
			if (directory.Exists)
			{
				EmptyDirectory(directory);
			}

			// Now generate each product family, in the order determined above.
			foreach (string family in orderedProductFamilies)
			{
				// Reload the constraints for the family.
				if (MetadataCacheService.IsMetadataCacheAvailable)
				{
					// A referenced family missing from the loaded agency list yields no key here,
					// so its constraints are not reloaded, but it is still generated.
					List<int> prodKeys = allProductFamilies
						.Where(y => y.Key == family)
						.Select(z => z.Value)
						.ToList();
					if (prodKeys.Count > 0)
					{
						res += MetadataCacheService.Current.DatabaseConstraintInfo.LoadConstraintsForOwner(prodKeys[0]);
					}
				}

				// res accumulates with +=, so a failed constraint reload for this family is
				// reported together with its generation errors.
				res += GenerateAgencyAssemblies(family, m_AccUser, m_ServerPath, generationRootPath);
				if (res.HasFailed)
				{
					AppendBuildError(busErrors, family, res);
					res = Result.Success; // We don't want a single product family failing to prevent the rest from processing.
				}
			}

			if (res.IsSuccess)
			{
				ServerApplication.EnumerationsConfig.ClearEnumerationUtilsCache();
			}
			return res;
		}

		/// <summary>
		/// Deletes each file and subfolder of the given directory individually through DeleteFile,
		/// so one locked item is logged and the rest are still removed; the directory itself stays.
		/// </summary>
		private static void EmptyDirectory(DirectoryInfo directory)
		{
			//No user context in this thread, so just use logentry
			ServerApplication.LogEntry(
				LOGSRC,
				ResultSeverity.Information,
				-1,
				"Deleting all files and folders in GeneratedFiles");
			foreach (FileInfo file in directory.GetFiles())
			{
				DeleteFile(() => file.Delete());
			}
			foreach (DirectoryInfo subDirectory in directory.GetDirectories())
			{
				DeleteFile(() => subDirectory.Delete(true));
			}
		}

		/// <summary>
		/// Runs one delete and turns any exception into a logged error instead of rethrowing,
		/// letting EmptyDirectory carry on.
		/// </summary>
		private static void DeleteFile(Action deleteAction)
		{
			try
			{
				deleteAction.Invoke();
			}
			catch (Exception e)
			{
				//No user context in this thread, so just use logentry
				ServerApplication.LogEntry(
					LOGSRC,
					new Result(-1, ResultSeverity.Error, "Failed to delete generated file", e));
			}
		}

		/// <summary>
		/// Orders families depth first so every referenced family comes before the family that
		/// references it. Example with A referencing B and B referencing C: visiting A recurses
		/// into B, which recurses into C, giving C, B, A. A family already in processedFamilies is
		/// skipped, which also ends cycles: if C referenced A, the recursion meets A as processed
		/// and returns.
		/// </summary>
		private List<string> DetermineDependencyOrder(List<string> productFamilies, List<KeyValuePair<string, string>> familyReferences, List<string> processedFamilies)
		{
			List<string> orderList = new List<string>();
			foreach (string family in productFamilies)
			{
				// Marking the family before recursing is what prevents endless recursion on a
				// cycle.
				if (!processedFamilies.Contains(family))
				{
					processedFamilies.Add(family);
					List<string> references = familyReferences.Where(x => x.Key == family).Select(y => y.Value).ToList();
					if (references.Count > 0)
					{
						orderList.AddRange(DetermineDependencyOrder(references.ToList(), familyReferences, processedFamilies));
					}
					orderList.Add(family);
				}
			}
			return orderList;
		}

		/// <summary>
		/// Returns (dependent family, referenced family) pairs derived from foreign key constraints
		/// whose columns sit in tables of two different families; constraint and family keys below
		/// 1000000 are excluded by the query.
		/// </summary>
		private List<KeyValuePair<string, string>> LoadProductFamilyDependencies()
		{
			List<KeyValuePair<string, string>> familyReferences = new List<KeyValuePair<string, string>>();
			// Query the metadata for the needed information about the product family order.
			string query = @"select distinct FAM.NAME as FROMFAM, RFAM.NAME as TOFAM
							from METADATA.DBCONSTRAINT CONS
							inner join METADATA.DBCOLUMNCONSTRAINTLINK CONSLINK
							on CONS.CONSTRAINTKEY = CONSLINK.CONSTRAINTKEY
							inner join METADATA.DBCOLUMN COL on CONSLINK.COLUMNKEY = COL.COLUMNKEY
							inner join METADATA.DBCOLUMN RCOL on CONSLINK.REFCOLUMNKEY = RCOL.COLUMNKEY
							inner join METADATA.DBTABLE TBL on COL.TABLEKEY = TBL.TABLEKEY
							inner join METADATA.DBTABLE RTBL on RCOL.TABLEKeY = RTBL.TABLEKEY
							inner join METADATA.PRODUCTFAMILY FAM on TBL.PRODFAMILYKEY = FAM.PRODFAMILYKEY
							inner join METADATA.PRODUCTFAMILY RFAM on RTBL.PRODFAMILYKEY = RFAM.PRODFAMILYKEY
							WHERE CONS.TYPE = 'F'
							AND FAM.NAME <> RFAM.NAME
							and CONS.CONSTRAINTKEY >= 1000000
							and FAM.PRODFAMILYKEY >= 1000000
							and RFAM.PRODFAMILYKEY >= 1000000";
			DataSet results;
			// A failed or empty query leaves the list empty.
			Result res = m_Source.ExecSQL(query, out results);
			if (!res.IsNoDataFound && res.IsSuccess)
			{
				foreach (DataRow currentRow in results.Tables[0].Rows)
				{
					string dependantFamily = currentRow["FROMFAM"].ToString();
					string referencedFamily = currentRow["TOFAM"].ToString();
					if (!dependantFamily.IsNullOrWhitespace() && !referencedFamily.IsNullOrWhitespace())
					{
						familyReferences.Add(new KeyValuePair<string, string>(dependantFamily, referencedFamily));
					}
				}
			}
			res.Assert("Unable to load the agency product family dependency tree");
			return familyReferences;
		}

		/// <summary>
		/// Returns (name, key) pairs for families whose owner is not WELRIRIX, compared in upper
		/// case, and whose key is above 1; rows with a blank name or a key that converts to 1 or
		/// less are dropped again in code.
		/// </summary>
		private IList<KeyValuePair<string, int>> LoadAllAgencyProductFamilies()
		{
			string sql = "SELECT PRODFAMILYKEY AS \"PRODKEY\", NAME AS \"PRODNAME\" FROM METADATA.PRODUCTFAMILY WHERE UPPER(OWNER) NOT LIKE 'WELRIRIX'";
			sql += " AND PRODFAMILYKEY > 1";

			DataSet results;
			Result res = m_Source.ExecSQL(sql, out results);
			List<KeyValuePair<string, int>> products = new List<KeyValuePair<string, int>>();
			if (!res.IsNoDataFound && res.IsSuccess)
			{
				foreach (DataRow currentRow in results.Tables[0].Rows)
				{
					int productKey = Converter.CastToInt(currentRow["PRODKEY"].ToString());
					string productName = currentRow["PRODNAME"].ToString();

					if (productKey > 1 && !productName.IsNullOrWhitespace())
					{
						products.Add(new KeyValuePair<string, int>(productName, productKey));
					}
				}
			}
			res.Assert("Unable to load the agency product family array");
			return products;
		}

		/// <summary>
		/// Builds one entry per failed family, such as "Failed to generate Water due to the
		/// following errors" followed directly by the Result description.
		/// </summary>
		private static void AppendBuildError(StringCollection busErrors, string family, Result res)
		{
			StringBuilder message = new StringBuilder();
			message.Append("Failed to generate ");
			message.Append(family);
			message.Append(" due to the following errors");
			message.Append(res.Description);
			busErrors.Add(message.ToString());
		}

		/// <summary>
		/// Generation and compilation are separate calls; Compile runs only when Generate
		/// succeeded, and the first failing Result is returned.
		/// </summary>
		private Result GenerateAgencyAssemblies(string sProdFamilyName, IAccessUser dstUser, string sLocationPath, string generationRootPath)
		{
			Result res = Result.Success;
			// Separate out the generation of code from the compilation to make error handling easier to manage.
			AgencyGeneration generation = new AgencyGeneration(generationRootPath, dstUser);
			res = generation.Generate(sProdFamilyName);
			if (res.IsSuccess)
			{
				res = generation.Compile(sProdFamilyName);
			}
			return res;
		}

		/// <summary>
		/// Delegates to WelririxCompiler for one product family and returns its Result; the
		/// collected busErrors do not affect that Result.
		/// </summary>
		private Result CompileProductFamily(string sProdFamilyName, 
			                                string sAgencyOwner, 
			                                Welririx.MetaData.DBCodeGen.CodingType eCodeType,
			                                ArrayList aReferencedWelririxBusObjs)
		{
			StringCollection busErrors;

			Result res = Result.Success;
			WelririxCompiler welririxCompiler = new WelririxCompiler();
			res = welririxCompiler.CompileProductFamily(sProdFamilyName, sAgencyOwner, eCodeType, aReferencedWelririxBusObjs, out busErrors);
			if (busErrors != null && busErrors.Count > 0)
			{
				StringBuilder all = new StringBuilder();
				foreach (string s in busErrors)
				{
					all.Append(s);
					all.Append('\r');
					all.Append('\n');
				}
			}
			return res;
		}

		/// <summary>
		/// Locates AgencyPersonalization.config under the enhancement config folder and builds the
		/// applets it lists. When the file does not deserialize to an object, nothing is built,
		/// success is returned and appletErrors stays null, which RebuildAllApplets checks for.
		/// </summary>
		private Result CompileAppletDlls(out StringCollection appletErrors)
		{
			Result res = Result.Success;
			appletErrors = null;
			string sConfigPath = ServerApplication.GetEnhancementDirectory();
			sConfigPath = System.IO.Path.Combine(m_ServerPath, sConfigPath + "/config/AgencyPersonalization.config");
			AgencyPersonalizationConfig agencyConfig =
				AgencyPersonalizationConfig.AgencyConfigDeserialize(sConfigPath);
			if (agencyConfig != null)
			{
				res = CreateEnhAgencyApplet(sConfigPath, agencyConfig, out appletErrors);
			}
			return res;
		}

		/// <summary>
		/// An empty family name means the whole GeneratedFiles folder.
		/// </summary>
		public static Result ClearGeneratedFiles()
		{
			return ClearGeneratedFiles(string.Empty);
		}

		/// <summary>
		/// Deletes only *.cs files below GeneratedFiles/productFamily, searching subfolders too.
		/// The first delete that throws stops the loop and yields error 900003; a missing folder
		/// counts as success.
		/// </summary>
		public static Result ClearGeneratedFiles(string productFamily)
		{
			Result res = Result.Success;
			string path = Path.Combine(ServerApplication.Path, "GeneratedFiles/" + productFamily);
			if (Directory.Exists(path))
			{
				try
				{
					string[] fileList = Directory.GetFiles(path, "*.cs", SearchOption.AllDirectories);
					foreach (string filePath in fileList)
					{
						File.Delete(filePath);
					}
				}
				catch (Exception e)
				{
					res = new Result(NoConfig + 2, ResultSeverity.Severe, 
						"An error occurred while deleting previously generated files", e);
				}
			}
			return res;
		}

		/// <summary>
		/// Walks every extension class of every namespace in the agency config: it optionally
		/// regenerates the class's code, compiles it to a new dll, and in the opened config
		/// document points the class's dll attribute at that file. A failure for one class is added
		/// to appletErrors and reset to success so the rest continue. The document is saved, and
		/// the .ascx files synced, only when the loop ends with success. The file lock taken by
		/// OpenDocToWrite is released on each error path and before returning.
		/// </summary>
		private Result CreateEnhAgencyApplet(string sConfigPath, 
			AgencyPersonalizationConfig agencyConfig,
			out StringCollection appletErrors)
		{
			Result res = Result.Success;
			appletErrors = new StringCollection();
			string idString = "";

			//...Get the Agency Personalization File and info
			XmlDocument pertFile = null;
			pertFile = AgencyConfig.OpenDocToWrite();
			if (pertFile != null)
			{
				// In Debug runtime mode the applet code is regenerated before compiling; once one
				// regeneration fails or throws, the flag stays false for all remaining classes.
				bool useDynamicRegen = ServerApplication.SysConfig.RuntimeMode == Welririx8Config.RuntimeModes.Debug;

				ArrayList allDllNames = new ArrayList();
				foreach (AgencyPersonalizationConfig.NAMESPACE currentNameSpace in agencyConfig.Namespaces.AllNamespaces)
				{
					foreach (AgencyPersonalizationConfig.EXTCLASS currentClass in currentNameSpace.AllExtClasses)
					{
						try
						{
							// Classes marked external="true", in any case, ship their own dll and
							// are left untouched.
							if (!string.IsNullOrEmpty(currentClass.external) && currentClass.external.ToLower() == "true")
							{
								//...Do nothing - external dll 
							}
							else
							{
								//...initial string
								string className = currentClass.dll.Substring(0, currentClass.dll.LastIndexOf("."));

								// The identity string is appended to the class name to form the
								// new dll name, so the new file name differs from the one
								// currently configured.
								res = AgencyConfig.GetIdentityNumberString(currentNameSpace.name.Replace(".", "_")
									+ "_" + currentClass.name, className, ref idString);
								if (res.IsSuccess)
								{
									// Add Control Property for ID property of Detail pages
									bool includeControl = false;
									if (currentClass.cont != null)
									{
										// A null cont attribute means no control file; otherwise
										// only "true", in any case, includes the .ascx
										// code-behind.
										includeControl = currentClass.cont.ToUpper() == "TRUE" ? true : false;
									}
									// Example: namespace "Town.Water" and class "Meter" with
									// identity string "007" give idClassName "Town_Water_Meter007"
									// and tableFamily "Water", the part after the first dot.
									string idClassName = currentNameSpace.name.Replace(".", "_") + "_" +
										currentClass.name + idString;
									string tableFamily = currentNameSpace.name.Substring(currentNameSpace.name.IndexOf('.') + 1);
									if (useDynamicRegen)
									{
										try
										{
											Welririx.UI.Web.Agency.ComponentLinkGenerator clg =
												new Welririx.UI.Web.Agency.ComponentLinkGenerator(
												currentClass.parmonk, currentClass.childmonk, currentClass.clinkprop, currentClass.plinkprop);
											clg.RootPath = currentClass.rootpath;
											clg.ClassName = currentClass.name;
											Result createResult = clg.CreateAppletCode();
											useDynamicRegen = createResult.IsSuccess;
										}
										catch (Exception ex)
										{
											useDynamicRegen = false;
											ServerApplication.Log.Warn("Could not regenerate the code behind for the detail pages.", ex);
										}
									}

									// Compiled even when regeneration was skipped or failed, using
									// whatever source files already exist.
									res = CompileComponentLinkToDll(idString, includeControl, currentClass.name, 
										tableFamily, currentClass.rootpath);
									if (res.IsSuccess)
									{
										string suffixedAssemblyOut = idClassName + ".dll";
										// Compared case-insensitively; when the config already
										// names this file there is nothing to rewrite.
										if (suffixedAssemblyOut.ToUpper() != currentClass.dll.ToUpper())
										{
											XmlNode extClassNode = AgencyConfig.GetExtClassNode(pertFile, currentNameSpace.name, currentClass.name);
											if (extClassNode != null)
											{
												// Records the previously configured dll as locked,
												// then adds the dll attribute if absent and sets it
												// to the new file name.
												AgencyConfig.AddLockedAssembly(pertFile, currentClass.rootpath, currentClass.dll);

												if (extClassNode.Attributes["dll"] == null)
												{
													extClassNode.Attributes.Append(pertFile.CreateAttribute("dll"));
												}
												extClassNode.Attributes["dll"].Value = suffixedAssemblyOut;
											}
											// These names drive FindAndReplaceAssemblyName later;
											// duplicates are skipped.
											if (!allDllNames.Contains(idClassName))
											{
												allDllNames.Add(idClassName);
											}
										}
									}
									else
									{
										// Compile failures are logged and collected, and res is
										// reset so the loop continues.
										appletErrors.Add(res.Description);
										ServerApplication.LogEntry(res.Description);
										res = Result.Success;
									}
								}
								else
								{
									appletErrors.Add(res.Description);
									AgencyConfig.ReleaseFileLock();
									res = Result.Success;
								}
							}
						}
						catch (Exception e)
						{
							new Result(-1, ResultSeverity.Error, e);
							// A class without a name falls back to the exception message.
							if (currentClass.name != null)
							{
								string errorMessage = "Error occurred parsing AgencyPersonalization.config: " + currentClass.name;
								appletErrors.Add(errorMessage);
								ServerApplication.LogEntry(errorMessage);
							}
							else
							{
								appletErrors.Add(e.Message);
							}
							AgencyConfig.ReleaseFileLock();
							res = Result.Success;
						}
					}
				}
				// Saving releases the lock first, then writes the modified document; control files
				// are scanned only when at least one class got a new dll name.
				if (res.IsSuccess)
				{
					AgencyConfig.ReleaseFileLock();
					AgencyConfig.SaveDocument(pertFile);
					pertFile = null;
					if (allDllNames.Count > 0)
					{
						res = SyncControlFilesAssemblyTag(allDllNames);
					}
					return res;
				}
			}
			AgencyConfig.ReleaseFileLock();
			return res;
		}

		/// <summary>
		/// Loads the config XML from a stream opened for reading and writing with FileShare.Read,
		/// so while that stream is open other handles may read the file but not write it.
		/// </summary>
		private XmlDocument OpenAgencyConfigToWrite(string sConfigPath)
		{
			XmlDocument xNewDoc = new XmlDocument();

			FileStream fs = null;

			fs = new FileStream(sConfigPath, FileMode.Open
				, FileAccess.ReadWrite, FileShare.Read);

			xNewDoc.Load(fs);
			return xNewDoc;
		}

		/// <summary>
		/// Compiles an applet's generated C# source into enhancementDir/rootPath/bin. Source names
		/// follow AgencyName_family_class: agency "Town", tableFamily "Water.Main" and class
		/// "Meter" give Town_Water_Main_Meter.cs, plus Town_Water_Main_MeterControl.ascx.cs when
		/// includeControl is set. The output is that base name plus idString and ".dll". A missing
		/// source file gives 53025; compile messages or exceptions give 53024.
		/// </summary>
		private Result CompileComponentLinkToDll(string idString, bool includeControl,
			string className, string tableFamily, string rootPath)
		{
			Result res = Result.Success;
			bool fileMissing = false;
			try
			{
				ICodeCompiler cc = null;
				CompilerResults cr = null;
				string[] referenceAssemblies = null;
				string[] sources = null;

				Microsoft.CSharp.CSharpCodeProvider codeProvider = new Microsoft.CSharp.CSharpCodeProvider();

				cc = codeProvider.CreateCompiler();
				//Get directory path
				string enhDir =  ServerApplication.GetEnhancementDirectory();
				string sDirPath = Path.Combine(m_ServerPath, enhDir + "/");

				if (!string.IsNullOrEmpty(rootPath))
				{
					// Backslashes become forward slashes and a trailing slash is ensured so the
					// root path can be appended to sDirPath by plain concatenation.
					rootPath = rootPath.Replace("\\", "/");
					if (!rootPath.EndsWith("/"))
					{
						rootPath = rootPath + "/";
					}
					sDirPath = sDirPath + rootPath;
				}

				string sSourcePath = ServerApplication.AgencyName + "_" + tableFamily.Replace(".", "_") + "_";
				string sClassFilePath = Path.Combine(sDirPath, sSourcePath + className + ".cs");
				if (includeControl)
				{
					string sControlFile = Path.Combine(sDirPath, sSourcePath + className + "Control.ascx.cs");
					if (File.Exists(sClassFilePath) && File.Exists(sControlFile))
					{
						sources = new string[2];
						sources[0] = sClassFilePath;
						sources[1] = sControlFile;
					}
					else
					{
						fileMissing = true;
					}
				}
				else
				{
					if (File.Exists(sClassFilePath))
					{
						sources = new string[1];
						sources[0] = sClassFilePath;
					}
					else
					{
						fileMissing = true;
					}
				}

				if (!fileMissing)
				{
					// Four application assemblies from the site's bin folder and six framework
					// assemblies from the folder holding the runtime's core library.
					referenceAssemblies = new string[10];
					referenceAssemblies[0] = Path.Combine(ServerApplication.Path, "bin/Core.dll");
					referenceAssemblies[1] = Path.Combine(ServerApplication.Path, "bin/Configuration.dll");
					referenceAssemblies[2] = Path.Combine(ServerApplication.Path, "bin/ServerControls.dll");
					referenceAssemblies[3] = Path.Combine(ServerApplication.Path, "bin/Welririx.Core.DataManagement.dll");
					// CodeBase is a file URI; converting it to a local path and taking its parent
					// gives the framework directory.
					string netDir = typeof(object).Assembly.CodeBase;
					netDir = new Uri(netDir).LocalPath;					
					netDir = System.IO.Directory.GetParent(netDir).ToString();
					referenceAssemblies[4] = Path.Combine(netDir,"System.dll");
					referenceAssemblies[5] = Path.Combine(netDir, "System.Web.dll");
					referenceAssemblies[6] = Path.Combine(netDir, "System.Data.dll");
                    referenceAssemblies[7] = Path.Combine(netDir, "System.Drawing.dll");
                    referenceAssemblies[8] = Path.Combine(netDir, "System.Xml.dll");
					referenceAssemblies[9] = Path.Combine(netDir, "System.Xml.Linq.dll");

					// The directory is created if missing and checked again; 53025 is returned
					// only if it still does not exist.
					if (!System.IO.Directory.Exists(sDirPath))
					{
						System.IO.Directory.CreateDirectory(sDirPath);
					}
					if (System.IO.Directory.Exists(sDirPath))
					{
						string enhBinDir = Path.Combine(sDirPath, "bin/");
						if (!System.IO.Directory.Exists(enhBinDir))
						{
							System.IO.Directory.CreateDirectory(enhBinDir);
						}

						string sAssemblyOut = Path.Combine(enhBinDir, sSourcePath + className + idString + ".dll");
						System.CodeDom.Compiler.CompilerParameters cp = 
							new System.CodeDom.Compiler.CompilerParameters(referenceAssemblies, sAssemblyOut, false);
						cp.GenerateExecutable = false;
						cp.GenerateInMemory = false;
						cp.TreatWarningsAsErrors = false;
						if (m_generateForDebug)
						{
							cp.IncludeDebugInformation = true;
						}

						if (!System.IO.Directory.Exists(System.IO.Path.Combine(sDirPath, "temp")))
						{
							System.IO.Directory.CreateDirectory(System.IO.Path.Combine(sDirPath, "temp"));
						}
						// Temp files go into a temp subfolder of the source directory and are kept
						// only in debug mode.
						System.CodeDom.Compiler.TempFileCollection tempFiles = 
							new System.CodeDom.Compiler.TempFileCollection(System.IO.Path.Combine(sDirPath, "temp"), m_generateForDebug);
						cp.TempFiles = tempFiles;
						
						// Two sources are compiled as one batch when the control file is included;
						// otherwise only the class file is compiled.
						if (includeControl)
						{
							cr = cc.CompileAssemblyFromFileBatch(cp, sources);
						}
						else
						{
							cr = cc.CompileAssemblyFromFile(cp, sources[0]);
						}
						// The Errors collection also holds warnings, so any entry, warning or
						// error, produces 53024; the texts are joined without separators.
						if (cr.Errors.Count > 0)
						{
							StringBuilder lineErrors = new StringBuilder();
							foreach (CompilerError err in cr.Errors)
							{
								lineErrors.Append(err.ErrorText);
							}
							res = new Result(53024, ResultSeverity.Error, "Unexpected compile errors while generating assembly. Errors: " + lineErrors.ToString());
						}

						if (res.IsSuccess)
						{
							ServerApplication.LogEntry("PageLinkCompiler", ResultSeverity.Information, 
								0, string.Format("Compiling agency extension information. Assembly = {0}.  Results = {1}.", 
								sAssemblyOut, cr.NativeCompilerReturnValue));
						}
					}
					else
					{
						res = new Result(53025, ResultSeverity.Error, "Unable to find source directory. " + sDirPath);
					}
				}
				else
				{
					res = new Result(53025, ResultSeverity.Error, "File does not exist:  " + sClassFilePath);
				}
			}
			catch (Exception e)
			{
				res = new Result(53024, ResultSeverity.Error, "Unexpected error while compiling the assembly.", e);
			}
			return res;
		}

		/// <summary>
		/// Runs FindAndReplaceAssemblyName over every .ascx file under the enhancement directory,
		/// subfolders included. The returned Result is the one from the last file processed, or
		/// 900004 when listing or rewriting throws, which stops the remaining files.
		/// </summary>
		private Result SyncControlFilesAssemblyTag(ArrayList allDllNames)
		{
			Result res = Result.Success;
			//Get Control Directory
			string enhDir =  ServerApplication.GetEnhancementDirectory();
			string sDirPath = Path.Combine(m_ServerPath, enhDir + "/");

			try
			{
				//Get All the files
				string[] allControlFiles = System.IO.Directory.GetFiles(sDirPath, "*.ascx", SearchOption.AllDirectories);
				if (allControlFiles.Length > 0)
				{
					foreach (string aFile in allControlFiles)
					{
						//Reading from file
						res = FindAndReplaceAssemblyName(aFile, allDllNames);
					}
				}
			}
			catch (Exception e)
			{
				res = new Result(NoConfig + 3, ResultSeverity.Severe, 
					"An error occurred when syncronize detail pages", e);
			}
			return res;
		}

		/// <summary>
		/// Rewrites the assembly name in one .ascx directive when a new dll matches it by prefix.
		/// The name starts 6 characters after "name=", past the opening quote, and ends 2
		/// characters before "%&gt;". Example: name="Meter001" %&gt; gives sControlName "Meter001"
		/// and, dropping three more characters, sOldCW "Meter". An entry "Meter007" trimmed of its
		/// last three characters also gives "Meter", so every "Meter001" in the file becomes
		/// "Meter007" and the file is recreated.
		/// </summary>
		private Result FindAndReplaceAssemblyName(string filePath, ArrayList allDllNames)
		{
			Result res = Result.Success;

			string sOldCW = "";
			string sControlName = "";
			StreamReader srFile = null;
			srFile = File.OpenText(filePath);
			string sAllText = srFile.ReadToEnd();
			srFile.Close();

			if (sAllText != null && sAllText.Length > 0)
			{
				//Get My File Content
				int iBeginIdx = sAllText.IndexOf("name=");
				// Math.Max keeps the search start valid when "name=" is absent.
				int iEndIdx = sAllText.IndexOf("%>", Math.Max(iBeginIdx, 0));
				// A match at position 0 or a missing "%>" leaves the file unchanged.
				if (iBeginIdx > 0 && iEndIdx > 0)
				{
					sControlName = sAllText.Substring(iBeginIdx + 6, iEndIdx - (iBeginIdx + 6 + 2));
					sOldCW = sAllText.Substring(iBeginIdx + 6, 
						iEndIdx - (iBeginIdx + 6 + 2 + 3));
					if (sOldCW.Length > 0)
					{
						foreach (string newDllWithExt in allDllNames)
						{
							string newDll = newDllWithExt.Substring(0, newDllWithExt.Length - 3);
							if (newDll.CompareTo(sOldCW) == 0)
							{
								//Replace CW
								//Delete old file
								sAllText = sAllText.Replace(sControlName, newDllWithExt);
								// Deleting and recreating the file with FileShare.None replaces
								// its whole content; the loop stops at the first matching entry.
								File.Delete(filePath);
								FileStream fs = File.Open(filePath, FileMode.Create, 
									FileAccess.Write, FileShare.None);
								StreamWriter srOutput = new StreamWriter(fs);
								srOutput.Write(sAllText);
								srOutput.Flush();
								srOutput.Close();
								break;
							}
						}
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Rebuilds one rule assembly per entry of htDllNames, whose keys are current dll file
		/// names and whose values are product family names. Names that are empty, lack an
		/// underscore or start with one are skipped. Every entry is attempted; failure descriptions
		/// are concatenated into sAllErrors and the Results combined.
		/// </summary>
		public Result RebuildAllFormulasForAgencyProductFamily(Hashtable htDllNames, out string sAllErrors)
		{
			Result res = Result.Success;
			sAllErrors = "";
			if (res.IsSuccess && htDllNames.Count > 0)
			{
				IDictionaryEnumerator enumerator = htDllNames.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string sDllNameOut = (string) enumerator.Key;
					string sProdFamilyName = (string) enumerator.Value;
					
					string sAssemblyOut = null;
					string sSuffixedAssemblyOut = null;

					if (sDllNameOut.Length > 0 && sDllNameOut.IndexOf('_') > 0)
					{
						Result dllRes = GetOutputPath(out sSuffixedAssemblyOut, out sAssemblyOut, sDllNameOut);

						if (dllRes.IsSuccess && sSuffixedAssemblyOut != null && sAssemblyOut != null)
						{
							dllRes += BuildEntireDll(sAssemblyOut, sSuffixedAssemblyOut, sProdFamilyName);
							if (dllRes.HasFailed)
							{
								sAllErrors += dllRes.Description;
							}
						}
						res += dllRes;
					}
				}
			}
			return res;
		}

		//sAssemblyOut = Dll file name (i.e. ABC.dll)
		//sSuffixedAssemblyOut = Dll file name suffixed (i.e. ABC123.dll)
		private Result GetOutputPath(out string sSuffixedAssemblyOut, out string sAssemblyOut, string sDllName)
		{
			// Strips the three-character number before the extension and picks the first free
			// numbered file in the enhancement bin folder. Example: "Town_Rules004.dll" gives
			// sAssemblyOut "Town_Rules.dll", and the loop probes Town_Rules000.dll,
			// Town_Rules001.dll and so on. An absent number is used at once; an existing file is
			// deleted and its number reused; a file that cannot be deleted is recorded as locked
			// and the next number tried. If 000 is locked and 001 absent, sSuffixedAssemblyOut is
			// "Town_Rules001.dll". The name needs its last dot at index 3 or later.
			Result res = Result.Success;
			sAssemblyOut = null;
			string assemblyOut = null;
			sSuffixedAssemblyOut = null;
			string oldDllOut = null;
			
			//Get Correct Dll Name for filename and productfamily names
			sAssemblyOut = sDllName.Substring(0, 
				sDllName.LastIndexOf('.') - 3) + ".dll";
			
			if (sAssemblyOut != null && sAssemblyOut.Length > 0)
			{
				//Get Agency Dll Name Path
				string enhancementDir =  ServerApplication.GetEnhancementDirectory();

				assemblyOut = Path.Combine(ServerApplication.Path, 
					enhancementDir + "/bin/" + sAssemblyOut);

				bool bSeekingHole = true;
				int iCounter = 0;

				while (bSeekingHole)
				{
					// D3 formats the counter with three digits, so 1 becomes "001".
					if (File.Exists(assemblyOut.Replace(".dll", iCounter.ToString("D3") + ".dll")))
					{
						if (oldDllOut == null || oldDllOut.Length == 0
							|| oldDllOut.ToUpper().CompareTo(sAssemblyOut.Replace(
							".dll", iCounter.ToString("D3") + ".dll")) != 0)
						{
							try
							{
								File.Delete(assemblyOut.Replace(".dll", iCounter.ToString("D3") + ".dll"));
							}
							catch
							{
								// continue skips clearing the flag so the next number is probed.
								AgencyConfig.AddLockedAssembly(assemblyOut.Replace(".dll",
									iCounter.ToString("D3") + ".dll"));
								iCounter++;
								continue;
							}
							bSeekingHole = false;
						}
					}
					else
					{
						bSeekingHole = false;
					}
				}
				sSuffixedAssemblyOut = sAssemblyOut.Replace(".dll",
					iCounter.ToString("D3") + ".dll");
			}
			return res;
		}

		/// <summary>
		/// Rebuilds all applets.
		/// </summary>
		/// <param name="sAllErrors">The s all errors.</param>
		/// <returns></returns>
		public Result RebuildAllApplets(out string sAllErrors)
		{
			// Ensures the enhancement directories exist, builds the applets and joins their error
			// messages with CRLF into sAllErrors and the log; the returned Result comes from
			// CompileAppletDlls, which resets per-class failures.
			Result res = Result.Success;
			sAllErrors = String.Empty;

			StringCollection appletErrors;
			// Can the directory have disappeared?
			ValidateAndCreateRequiredDirectories();

			res = CompileAppletDlls(out appletErrors);
			if (appletErrors != null && appletErrors.Count > 0)
			{
				StringBuilder all = new StringBuilder();
				foreach (string s in appletErrors)
				{
					all.Append(s);
					all.Append('\r');
					all.Append('\n');
				}
				sAllErrors += all.ToString();
				ServerApplication.Log.ErrorFormat("Rebuilding applets contains the following errors: {0}", sAllErrors);
			}
			return res;
		}

		/// <summary>
		/// Rebuilds all formulas
		/// </summary>
		/// <param name="sAllErrors">The s all errors.</param>
		/// <returns></returns>
		public Result RebuildAllFormulas(out string sAllErrors)
		{
			// This overload passes true for rebuildApplets.
			sAllErrors = string.Empty;
			return RebuildAllFormulas(out sAllErrors, true);
		}

		/// <summary>
		/// Order of a full rebuild: applets when requested, then product family assemblies, then
		/// every rule assembly named in CORE.EVENTHANDLER. Product families and rule assemblies run
		/// only if the applets succeeded, and the agency rule handler cache is cleared at the end
		/// whatever the outcome.
		/// </summary>
		public Result RebuildAllFormulas(out string sAllErrors, bool rebuildApplets)
		{
			Result res = Result.Success;
			sAllErrors = "";

			// Can the directory have disappeared?
			ValidateAndCreateRequiredDirectories();

			if (rebuildApplets)
			{
				// ---- Rebuild the applets
				res = RebuildAllApplets(out sAllErrors);
			}

			if (res.IsSuccess)
			{
				// Get all the product families
				StringCollection busErrors = null;
				// Without an ambient metadata cache, a temporary one initialised from this
				// instance's provider is made current for the duration of the product family pass.
				if (!MetadataCacheService.IsMetadataCacheAvailable)
				{
					MetaDataCache mdc = new MetaDataCache();
					mdc.Init(m_Source.Provider);
					MetadataCacheService.RunInContext(
						mdc,
						() =>
						{
							res += ProcessAllAgencyProductFamilies(out busErrors);
						});
				}
				else
				{
					res += ProcessAllAgencyProductFamilies(out busErrors);
				}
				if (busErrors != null && busErrors.Count > 0)
				{
					StringBuilder all = new StringBuilder();
					foreach (string s in busErrors)
					{
						all.Append(s);
						all.Append('\r');
						all.Append('\n');
					}
					sAllErrors += all.ToString();
					ServerApplication.Log.ErrorFormat("Rebuilding business objects contains the following errors: {0}", sAllErrors);
				}
				if (res.IsSuccess)
				{
					DataSet ds = new DataSet();
					// The query pairs each distinct handler dll name with the product family of
					// its event.
					string SQL = "SELECT DISTINCT E.DLLNAME DLLNAME, H.PRODFAMILYNAME PRODFAM";
					SQL += " FROM CORE.EVENTHANDLER E, CORE.HANSENEVENT H";
					SQL += " WHERE E.EVENTKEY = H.EVENTKEY";
					res = m_Source.ExecSQL(SQL, null, ref ds);
					if (res.IsSuccess && !res.IsNoDataFound)
					{
						foreach (DataRow currentRow in ds.Tables[0].Rows)
						{
							string sDllNameOut = "";
							string sAssemblyOut = null;
							string sSuffixedAssemblyOut = null;
							string sProdFamilyName = "";

							if (currentRow["DLLNAME"] != DBNull.Value)
							{
								sDllNameOut = currentRow["DLLNAME"].ToString();
							}
							if (currentRow["PRODFAM"] != DBNull.Value)
							{
								sProdFamilyName  = currentRow["PRODFAM"].ToString();
							}

							if (sDllNameOut.Length > 0 && sDllNameOut.IndexOf('_') > 0)
							{
								// res is reassigned for each row, so the Result returned reflects
								// the last row handled; earlier failures remain in sAllErrors and
								// the log.
								res = GetOutputPath(out sSuffixedAssemblyOut, out sAssemblyOut, sDllNameOut);

								if (res.IsSuccess && sSuffixedAssemblyOut != null && sAssemblyOut != null)
								{
									res += BuildEntireDll(sAssemblyOut, sSuffixedAssemblyOut, sProdFamilyName);
									if (res.HasFailed)
									{
										sAllErrors += res.Description;
										ServerApplication.Log.ErrorFormat("Rebuilding {0} dll contains the following errors: {1}", sDllNameOut, res.Description);
									}
								}
							}
						}
					}
				}
			}

			// Runs on every path, including failures.
			ServerApplication.ClearAgencyRuleHandlerCache();

			return res;
		}

		/// <summary>
		/// Adds each external assembly found in the enhancement bin folder as a reference; the
		/// dictionary value only names the product family or type for the message. All missing
		/// files are listed together in one Critical result, while the found ones are still added.
		/// </summary>
		private Result AddAllExternalRefs(Dictionary<string, string> externalRefs, ref CodeCompileUnit wholeDll)
		{
			Result res = Result.Success ;
			System.Text.StringBuilder missingList = new System.Text.StringBuilder();
			bool missingAssemblies = false;
			string enhDir =  ServerApplication.GetEnhancementDirectory();
			foreach (KeyValuePair<string, string> externalRef in externalRefs)
			{
				string sAssemblyOut = System.IO.Path.Combine(ServerApplication.Path, enhDir + "/bin/" + externalRef.Key);
				if (System.IO.File.Exists(sAssemblyOut))
				{
					wholeDll.ReferencedAssemblies.Add(sAssemblyOut);
				}
				else
				{
					missingAssemblies = true;
					missingList.AppendLine("Missing assembly " + externalRef.Key + " for product family " + externalRef.Value + ". Ensure the product family has been synchronized.");
				}
			}
			if (missingAssemblies)
			{
				res = new Result(-1, ResultSeverity.Critical, missingList.ToString());
			}
			return res;
		}


		/// <summary>
		/// Called by the constructor and again at the start of each rebuild; creates bin, config
		/// and temp under the enhancement directory.
		/// </summary>
		public void ValidateAndCreateRequiredDirectories()
		{
			//Create methods cs directory if it is not exist
			string enhDir =  ServerApplication.GetEnhancementDirectory();
			ValidateAndCreateDirectory(Path.Combine(m_ServerPath, enhDir + "/bin"));
			ValidateAndCreateDirectory(Path.Combine(m_ServerPath, enhDir + "/config"));
			ValidateAndCreateDirectory(Path.Combine(m_ServerPath, enhDir + "/temp"));
		}

		public void ValidateAndCreateDirectory(string directoryPath)
		{
			if (!Directory.Exists(directoryPath))
			{
				Directory.CreateDirectory(directoryPath);
			}
		}

		/// <summary>
		/// Builds one VB rule assembly from every handler whose dll is assemblyName. For each
		/// handler it gathers external references from ExtraDLLsToInclude and from types in the
		/// event's method signature, adds the handler as a method to a shared CodeDOM unit, and
		/// records the references back on the handler. The version is the highest DllVersion plus
		/// one, so "3" and "7" give 1.0.8.0. After compiling to assemblyNameWithSuffix in the
		/// enhancement bin folder, UpdateEventsForDll moves the handlers to that name.
		/// </summary>
		public Result BuildEntireDll(string assemblyName, string assemblyNameWithSuffix, string productFamily)
		{
			ArrayList allAgencyAssemblies = new ArrayList(0);
			Dictionary<string, string> allExternalAssemblyRefSet = new Dictionary<string, string>();
			int lastVersion = 0;
			CodeCompileUnit codeCompileUnit = new CodeCompileUnit();
			this.ReferenceCommonAssemblies(codeCompileUnit);
			// Families whose name starts with Welririx.HITS. also reference HITSBase.dll from the
			// site bin folder.
			if (productFamily.StartsWith("Welririx.HITS."))
			{
				codeCompileUnit.ReferencedAssemblies.Add(System.IO.Path.Combine(ServerApplication.Path, "bin/HITSBase.dll"));
			}
			IEventHandlerCollection eventHandlersOfOneDLL = null;
			Result res = this.LoadSameDllHandlersCollection(assemblyName, out eventHandlersOfOneDLL);
			if (res.IsSuccess)
			{
				foreach (IEventHandler eventHandler in eventHandlersOfOneDLL)
				{
					IWelririxEvent welririxEvent = eventHandler.Event;
					if (!welririxEvent.IsLoaded)
					{
						welririxEvent.Load();
					}
					try
					{
						// Missing or non-numeric versions are ignored, so handlers without a
						// version count as 0.
						lastVersion = Math.Max(lastVersion, Int32.Parse(eventHandler.DllVersion));
					}
					catch
					{
						// ignore version exceptions
					}
					// ExtraDLLsToInclude is a colon-separated list of family names; each is
					// resolved to the agency's dll file name and stored with the family as value,
					// the first mapping for a file winning.
					string[] extraDlls = eventHandler.ExtraDLLsToInclude.Split(':');
					string dllName = null;
					AgencyConfig.OpenDocToRead();
					foreach (string extraDll in extraDlls)
					{
						if (extraDll.Length > 0)
						{
							res += AgencyConfig.GetCompFamilyFileName(ServerApplication.AgencyName, extraDll, ref dllName);
							if (dllName != null && !allExternalAssemblyRefSet.ContainsKey(dllName))
							{
								allExternalAssemblyRefSet.Add(dllName, extraDll);
							}
						}
					}
					// get all the referenced container
					ArrayList refTypes = GetTypeStrings(welririxEvent.MethodSignature);
					foreach (string typeStr in refTypes)
					{
						// Types starting with "welririx.", in any case, are product types; their
						// linked agency extension files come from the cache or, on first use, from
						// metadata.
						if (typeStr.ToLower().StartsWith("welririx."))
						{
							bool needAdd = true;
							for (int existRuleLib = 0; existRuleLib < allAgencyAssemblies.Count && needAdd != false; existRuleLib++)
							{
								if ((string)allAgencyAssemblies[existRuleLib] == typeStr)
								{
									needAdd = false;
								}
							}
							if (needAdd)
							{
								allAgencyAssemblies.Add(typeStr);
							}
							ArrayList fileNamesForExtensions = null;
							if (_signatureReferenceCache.ContainsKey(typeStr))
							{
								fileNamesForExtensions = this._signatureReferenceCache[typeStr];
							}
							else
							{
								fileNamesForExtensions = GetWelririxAndAgencyLinkedComponents(typeStr);
								_signatureReferenceCache.Add(typeStr, fileNamesForExtensions);
							}
							foreach (string fileName in fileNamesForExtensions)
							{
								if (!allExternalAssemblyRefSet.ContainsKey(fileName))
								{
									allExternalAssemblyRefSet.Add(fileName, typeStr);
								}
							}
						}
						else if (typeStr.ToLower().StartsWith(ServerApplication.AgencyName.ToLower()))
						{
							// Types in the agency's own namespace resolve through their moniker to
							// the assembly that holds them; an unresolved moniker adds nothing.
							Moniker mon = default(Moniker);
							Result monikerRes = ServerApplication.MonkConfig.LoadMoniker(typeStr, false, ref mon);
							if (monikerRes.IsSuccess && !allExternalAssemblyRefSet.ContainsKey(mon.AssemblyName))
							{
								allExternalAssemblyRefSet.Add(mon.AssemblyName, mon.MonikerName);
							}
						}
					}
					// Throws on a duplicate method name; that exception is not caught here and
					// leaves BuildEntireDll.
					this.AddToCodeDom(welririxEvent, eventHandler, codeCompileUnit, productFamily);
					bool bNeedsUpdate = false;
					// The set grows across the whole loop, so each handler is given every external
					// assembly gathered so far, not only its own.
					foreach (KeyValuePair<string, string> currentExternalAssemblyKvp in allExternalAssemblyRefSet)
					{
						string externalAssemblyName = currentExternalAssemblyKvp.Key;
						// Drops the extension and the three-character number, so
						// "Town_Water012.dll" becomes "Town_Water", the form stored in
						// ExtraDLLsToInclude with a trailing colon.
						string externalAssemblyNameForDisplay = externalAssemblyName.Substring(0, externalAssemblyName.LastIndexOf(".") - 3);
						if (eventHandler.ExtraDLLsToInclude.IndexOf(externalAssemblyNameForDisplay + ":") == -1)
						{
							eventHandler.ExtraDLLsToInclude += externalAssemblyNameForDisplay + ":";
							bNeedsUpdate = true;
						}
					}
					// The handler is saved only when a name was added; SetClean then marks the
					// collection as unchanged.
					if (bNeedsUpdate)
					{
						eventHandler.Update();
						eventHandlersOfOneDLL.SetClean();
					}
				}
				lastVersion++;
				string versionStr = "1.0." + lastVersion.ToString() + ".0";
				// Any missing external assembly stops the build before code is generated.
				res += this.AddAllExternalRefs(allExternalAssemblyRefSet, ref codeCompileUnit);
				if (res.IsSuccess)
				{
					codeCompileUnit.AssemblyCustomAttributes.Add(new CodeAttributeDeclaration("System.Reflection.AssemblyVersion", new CodeAttributeArgument(new CodePrimitiveExpression(versionStr))));
					codeCompileUnit.AssemblyCustomAttributes.Add(new CodeAttributeDeclaration("System.Reflection.AssemblyCompany", new CodeAttributeArgument(new CodePrimitiveExpression("Welririx Information Technologies"))));
					codeCompileUnit.AssemblyCustomAttributes.Add(new CodeAttributeDeclaration("System.Reflection.AssemblyProduct", new CodeAttributeArgument(new CodePrimitiveExpression("Welririx Product"))));
					codeCompileUnit.AssemblyCustomAttributes.Add(new CodeAttributeDeclaration("System.Reflection.AssemblyCopyright", new CodeAttributeArgument(new CodePrimitiveExpression("Welririx Information Technologies, 2003"))));
					CompilerParameters compilerParameters = new System.CodeDom.Compiler.CompilerParameters();
					string enhDir =  ServerApplication.GetEnhancementDirectory();
					compilerParameters.OutputAssembly = System.IO.Path.Combine(ServerApplication.Path, enhDir + "/bin/" + assemblyNameWithSuffix);
					compilerParameters.GenerateInMemory = false;
					if (this.m_generateForDebug)
					{
						compilerParameters.IncludeDebugInformation = true;
					}
					string tempDir = System.IO.Path.Combine(ServerApplication.Path, enhDir + "/temp");
					if (!System.IO.Directory.Exists(tempDir))
					{
						System.IO.Directory.CreateDirectory(tempDir);
					}
					TempFileCollection tempFiles = new System.CodeDom.Compiler.TempFileCollection(tempDir, this.m_generateForDebug);
					compilerParameters.TempFiles = tempFiles;
					StringWriter stringWriter = new StringWriter();
					// The unit is rendered to text with the shared options only to map compiler
					// errors back to lines; compilation itself works from the DOM.
					m_codeGen.GenerateCodeFromCompileUnit(codeCompileUnit, stringWriter, codeGenOptions);
					string[] fullGeneratedCodeLines = stringWriter.ToString().Replace("\r", "").Split('\n');
					CompilerResults ret = m_codeCompiler.CompileAssemblyFromDom(compilerParameters, codeCompileUnit);
					// A build counts as failed on any error entry or when no output file was
					// written. Error entries give code 218 with messages translated per formula;
					// otherwise the "could not find library" lines are collected into code 219.
					if (ret.Errors.Count > 0 || !System.IO.File.Exists(compilerParameters.OutputAssembly))
					{
						if (ret.Errors.Count > 0)
						{
							string failureStartMessage = "Compiling " + assemblyName.ToString();
							StringBuilder errorText = GenerateFormulaErrors(productFamily, eventHandlersOfOneDLL, fullGeneratedCodeLines, ret, failureStartMessage);
							return new Result(218, ResultSeverity.Critical, "Code building failed. Correct the errors:\n" + errorText.ToString());
						}
						string sErrorMsg = "Rule building failed, unable to load all required assemblies." + Environment.NewLine;
						foreach (string err in ret.Output)
						{
							if (err.IndexOf("could not find library") != -1)
							{
								sErrorMsg = sErrorMsg + err + Environment.NewLine;
							}
						}
						return new Result(219, ResultSeverity.Error, sErrorMsg);
					}
					// Handlers are moved to the new file only after a successful build, so a
					// failed build leaves them on their previous dll.
					res += this.UpdateEventsForDll(eventHandlersOfOneDLL, assemblyNameWithSuffix);
				}
			}
			return res;
		}


		/// <summary>
		/// Turns compiler errors into messages naming the formula and its own line number. For each
		/// non-warning error, the error line is looked up in the rendered code, the nearest
		/// preceding non-comment "Function name(" line gives the method name, and the handler with
		/// that MethodName is searched for a line with the same trimmed text. When found, the
		/// message gives formula, family, event and line within the formula; otherwise it gives the
		/// product family, the formula name if known, the error and the statement.
		/// </summary>
		public static StringBuilder GenerateFormulaErrors(string productFamily, IEventHandlerCollection sameDllHandlers, string[] fullGeneratedCodeLines, CompilerResults compRes, string failureStartMessage)
		{
			//** Get compilation errors and format them
			StringBuilder errorText = new StringBuilder(failureStartMessage);
			errorText.AppendLine("");
			errorText.AppendLine("");
			// The match is greedy up to the last "(" on the line; "Public Function CalcFee(ByRef r
			// As Result) As Result" yields "CalcFee".
			Regex reFuncName = new Regex(@"(Function)( *)(?<FunctionName>.*)\(");
			foreach (CompilerError err in compRes.Errors)
			{
				if (!err.IsWarning)
				{
					int statementLineNum = err.Line - 1;
					bool foundStatement = statementLineNum >= 0 && statementLineNum < fullGeneratedCodeLines.Count();
					string statementText = "";
					string functionName = "";

					if (foundStatement)
					{
						statementText = fullGeneratedCodeLines[statementLineNum];
					}
					else
					{
						statementLineNum = fullGeneratedCodeLines.Length - 1;
					}
					for (int lineCount = statementLineNum; lineCount >= 0; lineCount--)
					{
						// Lines starting with an apostrophe are VB comments, such as the "Function
						// Name to Formula Name" comment AddToCodeDom writes, and are skipped.
						if (reFuncName.Match(fullGeneratedCodeLines[lineCount]).Success && !fullGeneratedCodeLines[lineCount].Trim().StartsWith("'"))
						{
							functionName = reFuncName.Match(fullGeneratedCodeLines[lineCount]).Groups["FunctionName"].Value;
							break;
						}
					}

					string formulaName = "";
					bool gotStatement = false;
					foreach (IEventHandler eventHandler in sameDllHandlers)
					{
						if (eventHandler.MethodName == functionName)
						{
							formulaName = eventHandler.HandlerDisplayName;

							string[] handlerLines = eventHandler.SourceCode.Replace("\r", "").Split('\n');
							int lineCount = 0;
							foreach (string line in handlerLines)
							{
								lineCount++;
								// The first line in the formula with the same trimmed text is
								// taken, so a repeated statement reports its earliest occurrence.
								if (line.Trim() == statementText.Trim())
								{
									gotStatement = true;
									errorText.AppendLine("Error in Formula: '" + formulaName + "'");
									errorText.AppendLine("Product Family: '" + eventHandler.Event.ProductFamilyName + "' Event Name: '" + eventHandler.Event.Name + "'");
									errorText.AppendLine("Line " + lineCount + ": " + err.ErrorText);
									errorText.AppendLine("For Statment: '" + statementText.Trim() + "'");
									break;
								}
							}
							if (gotStatement)
							{
								break;
							}
						}
					}
					if (!gotStatement)
					{
						if(!string.IsNullOrWhiteSpace(productFamily))
						{
							errorText.AppendLine("Error found in Product Family: '" + productFamily + "'");
						}
						errorText.AppendLine("Error found in Formula: '" + formulaName + "'");
						errorText.AppendLine(err.ErrorText);
						errorText.AppendLine("For Statment: '" + statementText.Trim() + "'");
					}
					errorText.AppendLine("");
				}
			}
			return errorText;
		}

		/// <summary>
		/// Recomputes the version as the highest numeric DllVersion plus one, the same way
		/// BuildEntireDll did, so the stored version matches the third part of the assembly
		/// version. All handlers then get the new file name and version inside one transaction,
		/// committed only if every update succeeded and rolled back otherwise or on an exception.
		/// </summary>
		private Result UpdateEventsForDll(IEventHandlerCollection sameDllHandlers, string sSuffixedAssemblyOut)
		{
			Result res = Result.Success;
			try
			{
				if (res.IsSuccess)
				{
					int lastVersion = 0;
					int intTemp;
					foreach (IEventHandler eventHandler in sameDllHandlers)
					{
						if (eventHandler.DllVersion.Length > 0)
						{
							intTemp = 0;
							// Non-numeric versions are logged as warnings and skipped; empty ones
							// are skipped silently.
							if (int.TryParse(eventHandler.DllVersion, out intTemp))
							{
								lastVersion = Math.Max(lastVersion, intTemp);
							}
							else
							{
								ServerApplication.LogEntry(ResultSeverity.Warning, "Could not convert dll version to integer");
							}
						}
					}
					lastVersion++;
					res += sameDllHandlers.BeginTransaction();
					if (res.IsSuccess)
					{
						try
						{
							foreach (IEventHandler eventHandler in sameDllHandlers)
							{
								eventHandler.DllName = sSuffixedAssemblyOut;
								eventHandler.DllVersion = lastVersion.ToString();
								res += eventHandler.Update();
							}
							if (res.IsSuccess)
							{
								res += sameDllHandlers.CommitTransaction();
							}
							else
							{
								res += sameDllHandlers.RollBackTransaction();
							}
						}
						catch (Exception e)
						{
							res += sameDllHandlers.RollBackTransaction();
							res += new Result(21, ResultSeverity.Error, e.Message, e);
						}
					}
				}
			}
			catch (Exception e)
			{
				res = new Result(21, ResultSeverity.Error, e.Message, e);
			}
			return res;
		}

		/// <summary>
		/// Adds one handler as a public method returning Result. The namespace and class are found
		/// or created in the unit; the class takes the business object name, with "formulas"
		/// appended when the signature starts with the agency name and a dot. The body is the
		/// generated top code, the user's source between start and end markers, and the bottom
		/// code.
		/// </summary>
		private void AddToCodeDom(IWelririxEvent welririxEvent, IEventHandler handler, CodeCompileUnit dllDom, string sProdFamily)
		{
			string methodSignature = welririxEvent.MethodSignature;
			string eventName = welririxEvent.Name;
			string methodName = handler.MethodName;
			string defaultNamespace = welririxEvent.DefaultNamespace;
			string busObjName = welririxEvent.BusinessObjectName;
			string source = handler.SourceCode;

			CodeNamespace myns = null;
			for (int i = 0; myns == null && i < dllDom.Namespaces.Count; i++)
			{
				CodeNamespace ns = dllDom.Namespaces[i];
				if (ns.Name == defaultNamespace)
				{
					myns = ns;
				}
			}
			if (myns == null)
			{
				myns = new CodeNamespace(defaultNamespace);
				dllDom.Namespaces.Add(myns);
				// Imports are added only when the namespace is first created, so each namespace
				// gets them once.
				this.AddCodeNamespaceImports(myns);
			}

			CodeTypeDeclaration classDom = null;
			String objName = busObjName;
			if (methodSignature.ToLower().StartsWith(ServerApplication.AgencyName.ToLower() + "."))
			{
				objName = busObjName + "formulas";
			}

			for (int i = 0; classDom == null && i < myns.Types.Count; i++)
			{
				CodeTypeDeclaration type = myns.Types[i];
				if (type.Name == objName)
				{
					classDom = type;
				}
			}
			if (classDom == null)
			{
				classDom = new CodeTypeDeclaration(objName);
				classDom.Attributes = MemberAttributes.Public;
				classDom.IsClass = true;
				myns.Types.Add(classDom);
			}

			CodeMemberMethod method = null;
			// A method name already present in the class stops the whole build with a
			// ResultException.
			for (int i = 0; method == null && i < classDom.Members.Count; i++)
			{
				CodeMemberMethod member = classDom.Members[i] as CodeMemberMethod;
				if (member != null && member.Name == methodName)
				{
					// duplicate rule definitions aren't allowed!
					throw new ResultException(new Result(21, ResultSeverity.Error, "Duplicate Method name found in XML: " + methodName));
				}
			}
			method = new CodeMemberMethod();
			method.Attributes = MemberAttributes.Public;

			string argsStr = methodSignature;
			method.Name = methodName;
			method.ReturnType = new CodeTypeReference("Result");

			// function signature is parsed out
			if (argsStr != null && argsStr.Length > 0)
			{
				// Splits the signature at commas into declarations of the form "[out ]Type name".
				// Example: "out Result res, Welririx.Water.IMeter m" gives an out parameter res of
				// type Result and an in parameter m. Each declaration needs a space between type
				// and name, since the Substring calls use IndexOf(' ').
				int iPos = 0, iLast = 0;
				bool bIsOut = false;

				while (iLast > -1)
				{
					CodeParameterDeclarationExpression param = null;

					iPos = iLast;
					bIsOut = false;

					iLast = argsStr.IndexOf(',', iLast);
					string sDeclaration = null;
					// A comma found moves iLast past it; none found leaves iLast at -1, so the
					// rest of the string is taken and the loop ends.
					if (iLast > 0)
					{
						sDeclaration = argsStr.Substring(iPos, iLast - iPos);
						iLast++;
					}
					else
					{
						sDeclaration = argsStr.Substring(iPos);
					}
					sDeclaration = sDeclaration.Trim();

					if (sDeclaration != null && sDeclaration.Length > 0)
					{
						string sModifier = null;
						string sType = null;
						string sId = null;

						sModifier = sDeclaration.Substring(0, sDeclaration.IndexOf(' '));
						if (sModifier.ToLower() == "out")
						{
							sDeclaration = sDeclaration.Substring(4).Trim();
							bIsOut = true;
						}

						sType = sDeclaration.Substring(0, sDeclaration.IndexOf(' '));
						sId = sDeclaration.Substring(sDeclaration.IndexOf(' ')).Trim();

						// Type.GetType resolves framework types such as System.String; other names
						// are referenced as text and left for the VB compiler to resolve against
						// the unit's references and imports.
						Type aType = Type.GetType(sType);
						CodeTypeReference coderef;
						if (aType != null)
						{
							coderef = new CodeTypeReference(aType);
						}
						else
						{
							coderef = new CodeTypeReference(sType);
						}
						param = new CodeParameterDeclarationExpression(coderef, sId);
						param.Direction = bIsOut ? FieldDirection.Out : FieldDirection.In;
						method.Parameters.Add(param);
					}
				}
			}

			string sTopCode;
			string sBottomCode;
			EventCode.GenerateTopAndBottomCode(Welririx.Core.Languages.VB, sProdFamily, busObjName, eventName, out sTopCode, out sBottomCode);

			method.Statements.Add(new CodeCommentStatement("Function Name to Formula Name is: " + handler.MethodName + "|" + handler.HandlerDisplayName));
			method.Statements.Add(new CodeSnippetStatement(sTopCode));
			method.Statements.Add(new CodeCommentStatement("Start User Code"));
			// "\n\r" pairs become "\n" before the source is inserted as it stands.
			method.Statements.Add(new CodeSnippetStatement(source.Replace("\n\r", "\n")));
			method.Statements.Add(new CodeCommentStatement("End User Code"));
			method.Statements.Add(new CodeSnippetStatement(sBottomCode));
			classDom.Members.Add(method);
		}

		// If you change this without care, you'll have to modify your rules
		private void AddCodeNamespaceImports(CodeNamespace ns)
		{
			// Formula source is compiled under exactly these imports, so each one lets rule code
			// use that namespace's types without qualification.
			ns.Imports.Add(new CodeNamespaceImport("System")); 
			ns.Imports.Add(new CodeNamespaceImport("System.Web"));
			ns.Imports.Add(new CodeNamespaceImport("System.Collections"));
			ns.Imports.Add(new CodeNamespaceImport("System.Data"));
			// ReSharper disable StringLiteralTypo
			ns.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
			ns.Imports.Add(new CodeNamespaceImport("System.Linq"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Core"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Core.Business"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Core.Data"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Core.AccessControl"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Building"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Electric"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Fleet"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.FleetMgmt"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.IndWaste"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Park"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Plant"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Railway"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Reservoir"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Roadway"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Sewer"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Storm"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Street"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.UsageArea"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.AssetManagement.Water"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Billing"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Cashiering"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.Building"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.BusinessLicense"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.CodeEnforcement"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.Planning"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.Project"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.TradeLicense"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CDR.Use"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.CRM"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Inventory"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Property"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.Resources"));
			ns.Imports.Add(new CodeNamespaceImport("Welririx.WorkManagement"));
			// ReSharper restore StringLiteralTypo
		}

		/// <summary>
		/// Application assemblies are given as full paths under the site bin folder, framework
		/// assemblies by file name only; System.Core.dll backs the System.Linq import.
		/// </summary>
		private void ReferenceCommonAssemblies(CodeCompileUnit unit)
		{
			unit.ReferencedAssemblies.Add(System.IO.Path.Combine(ServerApplication.Path, "bin/Core.dll")); 
			unit.ReferencedAssemblies.Add(System.IO.Path.Combine(ServerApplication.Path, "bin/Configuration.dll"));
			unit.ReferencedAssemblies.Add(System.IO.Path.Combine(ServerApplication.Path, "bin/Welririx.Core.DataManagement.dll"));
			unit.ReferencedAssemblies.Add("System.dll"); 
			unit.ReferencedAssemblies.Add("System.Web.dll");
			unit.ReferencedAssemblies.Add("System.Xml.dll");
			unit.ReferencedAssemblies.Add("System.Data.dll");
			unit.ReferencedAssemblies.Add("System.Core.dll");
			unit.ReferencedAssemblies.Add("System.Xml.Linq.dll");
		}

		private Result LoadSameDllHandlersCollection(string sAssemblyOut, out IEventHandlerCollection handlers)
		{
			Result res = Result.Success;
			handlers = null;
			try
			{
				// Created by name through the component factory in the loaded user's context; a
				// null or throwing creation gives error 220.
				handlers = ((IEventHandlerCollection)(ServerApplication.NewComponent("Welririx.Core.EventHandlerCollection", null, m_AccUser)));
				if (handlers != null)
				{
					res = handlers.LoadSameDllHandlers(sAssemblyOut);
				}
				else
				{
					res = new Result(220, ResultSeverity.Error, "Cannot create component EventHandlerCollection");
				}
			}
			catch (Exception e)
			{
				res = new Result(220, ResultSeverity.Error, "Cannot create component EventHandlerCollection", e);
			}
			return res;
		}

		/// <summary>
		/// Same declaration parsing as AddToCodeDom but keeping only the type names: "out Result
		/// res, Welririx.Water.IMeter m" gives "Result" and "Welririx.Water.IMeter".
		/// </summary>
		private ArrayList GetTypeStrings(string sig)
		{
			ArrayList retVal = new ArrayList(0);
			if (sig != null && sig.Length > 0)
			{
				int iPos = 0, iLast = 0;
				while (iLast > -1)
				{
					iPos = iLast;
					iLast = sig.IndexOf(',', iLast);
					string sDeclaration = null;
					if (iLast > 0)
					{
						sDeclaration = sig.Substring(iPos, iLast - iPos);
						iLast++;
					}
					else
					{
						sDeclaration = sig.Substring(iPos);
					}
					sDeclaration = sDeclaration.Trim();

					if (sDeclaration != null && sDeclaration.Length > 0)
					{
						string sModifier = null;
						string sType = null;

						sModifier = sDeclaration.Substring(0, sDeclaration.IndexOf(' '));
						if (sModifier.ToLower() == "out")
						{
							sDeclaration = sDeclaration.Substring(4).Trim();
						}
						sType = sDeclaration.Substring(0, sDeclaration.IndexOf(' '));
						retVal.Add(sType);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Finds agency extension dll files linked to a product component. The moniker's last
		/// segment loses a leading "I" and a trailing "collection", in any case, so
		/// "Welririx.Water.IMeterCollection" becomes "Welririx.Water.Meter"; linked objects are
		/// then mapped to dll file names and duplicates dropped.
		/// </summary>
		private ArrayList GetFileNamesForAgencyExtensions(string welririxMoniker)
		{
			Result res = Result.Success;
			ArrayList fileNames = new ArrayList(0);
			ArrayList uniqueFileNames = new ArrayList(0);
			int posEnd = welririxMoniker.LastIndexOf('.');
			if (welririxMoniker[posEnd + 1] == 'I')
			{
				welririxMoniker = welririxMoniker.Substring(0, posEnd + 1) + welririxMoniker.Substring(posEnd + 2);
			}
			if (welririxMoniker.ToLower().EndsWith("collection"))
			{
				welririxMoniker = welririxMoniker.Substring(0, welririxMoniker.Length - 10);
			}
			// The true argument here differs from the false used by
			// GetWelririxAndAgencyLinkedComponents; the Result is replaced inside the loop below.
			res = Welririx.Core.Data.MDStaticHelp.FindLinkedObjects(m_AccUser.GetProvider(), Moniker.GetFamilyName(welririxMoniker), Moniker.GetCompName(welririxMoniker), true, ref fileNames);
			if (fileNames != null)
			{
				foreach (string filename in fileNames)
				{
					string dllFileName = null;
					res = AgencyConfig.GetCompFamilyFileName(Moniker.GetAgencyName(filename), Moniker.GetFamilyName(filename), ref dllFileName);
					if (res != Result.NoDataFound)
					{
						bool alreadyAdded = false;
						if (dllFileName != null)
						{
							for (int existRuleLib = 0; existRuleLib < uniqueFileNames.Count && !alreadyAdded; existRuleLib++)
							{
								if ((string)uniqueFileNames[existRuleLib] == dllFileName)
								{
									alreadyAdded = true;
								}
							}
							if (!alreadyAdded)
							{
								uniqueFileNames.Add(dllFileName);
							}                           
						}
					}
				}
			}
			return uniqueFileNames;
		}

		/// <summary>
		/// Finds product components linked to a type, then for each one whose name starts with
		/// WELRIRIX, in any case, collects the agency extension dll files linked to it, without
		/// duplicates. BuildEntireDll caches this result per type string.
		/// </summary>
		private ArrayList GetWelririxAndAgencyLinkedComponents(string welririxMoniker)
		{
			Result res = Result.Success;
			ArrayList fileNames = new ArrayList(0);
			ArrayList uniqueFileNames = new ArrayList(0);
			int posEnd = welririxMoniker.LastIndexOf('.');
			if (welririxMoniker[posEnd + 1] == 'I')
			{
				welririxMoniker = welririxMoniker.Substring(0, posEnd + 1) + welririxMoniker.Substring(posEnd + 2);
			}
			if (welririxMoniker.ToLower().EndsWith("collection"))
			{
				welririxMoniker = welririxMoniker.Substring(0, welririxMoniker.Length - 10);
			}


			Data.MDStaticHelp.FindLinkedObjects(m_AccUser.GetProvider(), Moniker.GetFamilyName(welririxMoniker), Moniker.GetCompName(welririxMoniker), false, ref fileNames);
			if (fileNames != null)
			{
				foreach (string filename in fileNames)
				{
					if (filename.ToUpper().StartsWith("WELRIRIX"))
					{
						ArrayList aListOfFiles = GetFileNamesForAgencyExtensions(filename);
						foreach (String extensionFileName in aListOfFiles)
						{
							if (!uniqueFileNames.Contains(extensionFileName))
							{
								uniqueFileNames.Add(extensionFileName);
							}
						}
					}
				}
			}
			return uniqueFileNames;
		}

		/// <summary>
		/// Scans VB source split on spaces for tokens starting with the agency name; for
		/// "Town.Water.Meter" the second part "Water" is resolved to the agency's dll file for that
		/// family. Nothing is scanned unless the source contains "Dim".
		/// </summary>
		private void GetAgencyReferenceAssemblies(string sourcecode, out ArrayList allAgencyAssemblies)
		{
			allAgencyAssemblies = new ArrayList();
			string sAssembly = null;

			//Parsing Source Code
			if (allAgencyAssemblies != null && sourcecode != null
				&& sourcecode.Length > 0 && sourcecode.IndexOf("Dim") > -1)
			{
				string[] stringArray = sourcecode.Split(' ');
				if (stringArray.Length > 0)
				{
					foreach (string currentString in stringArray)
					{						
						if (currentString.StartsWith(ServerApplication.AgencyName))
						{
							string[] nameParts = currentString.Split('.');
							if (nameParts.Length > 0 && nameParts[0].ToUpper().CompareTo(ServerApplication.AgencyName.ToUpper()) == 0)
							{
								Welririx.Core.AgencyUtils.AgencyConfig.GetCompFamilyFileName(ServerApplication.AgencyName, nameParts[1], ref sAssembly);
								if (sAssembly != null && !allAgencyAssemblies.Contains(sAssembly))
								{
									allAgencyAssemblies.Add(sAssembly);
								}
							}
						}
					}
				}
			}
		}
	}
}

/*
 * Exercises the plain utilities: identifier checks in Validation, the top and bottom code
 * EventCode wraps around an event body for each language, and reading an agency extensions file
 * into AgencyPersonalizationConfig, including files that cannot be read.
 */
using System.IO;
using Welririx.Core;
using Xunit;

namespace Welririx.Core.Tests
{
	public class UtilityTests
	{
		[Fact]
		public void IdentifiersAllowLettersDigitsAndUnderscoreOnly()
		{
			// An identifier may start with a letter or an underscore and go on with letters,
			// digits or underscores; a leading digit or a hyphen is rejected.
			Assert.True(Validation.IsValidIdentifier("_a1"));
			Assert.True(Validation.IsValidIdentifier("a_1"));
			Assert.False(Validation.IsValidIdentifier("1a"));
			Assert.False(Validation.IsValidIdentifier("a-b"));
			// The variant without underscore still accepts one inside the name and rejects only
			// the leading one.
			Assert.True(Validation.IsValidIdentifierWithoutUnderscore("a_1"));
			Assert.False(Validation.IsValidIdentifierWithoutUnderscore("_a1"));
		}

		[Theory]
		[InlineData(Languages.VB, "Dim res As Welririx.Core.Result = Welririx.Core.Result.Success", "Return res")]
		[InlineData(Languages.CSharp, "Welririx.Core.Result res = Welririx.Core.Result.Success;", "return res;")]
		public void BuildingFormulaEventsDeclareAndReturnRes(Languages lang, string top, string bottom)
		{
			string topCode, bottomCode;
			// For CalcValue, the generated code declares res as Result.Success at the top and
			// returns it at the bottom, in the syntax of the chosen language.
			EventCode.GenerateTopAndBottomCode(lang, "CDR.Building", "BuildingApplication", "CalcValue", out topCode, out bottomCode);
			Assert.Equal(top, topCode.Trim());
			Assert.Equal(bottom, bottomCode.Trim());

			// For OnAdd, nothing is generated, so both pieces of code are empty.
			EventCode.GenerateTopAndBottomCode(lang, "CDR.Building", "BuildingApplication", "OnAdd", out topCode, out bottomCode);
			Assert.Equal("", topCode + bottomCode);
		}

		[Fact]
		public void AgencyConfigReadsClassesAndPageLinks()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file,
				"<AGENCYEXTENSIONS><EXTCLASSES><NAMESPACE name=\"Agency.Core\">" +
				"<EXTCLASS name=\"Permit\" dll=\"A_Core001.dll\" parmonk=\"P\" childmonk=\"C\" plinkprop=\"PL\" clinkprop=\"CL\" parentcomplistid=\"7\" cont=\"true\" rootpath=\"applets\" external=\"false\" />" +
				"</NAMESPACE></EXTCLASSES><PAGELINKS><HFAMILY name=\"Core\"><HAPPLET name=\"App\"><PAGE name=\"Main\">" +
				"<EXTAUTO class=\"Auto\" namespace=\"Agency.Core\" title=\"T\" /></PAGE></HAPPLET></HFAMILY></PAGELINKS></AGENCYEXTENSIONS>");
			try
			{
				AgencyPersonalizationConfig config = AgencyPersonalizationConfig.AgencyConfigDeserialize(file);
				AgencyPersonalizationConfig.EXTCLASS ext = config.Namespaces.AllNamespaces[0].AllExtClasses[0];
				Assert.Equal("Agency.Core", config.Namespaces.AllNamespaces[0].name);
				// Each attribute of EXTCLASS maps to the field of the same name and stays a
				// string, so "7" and "true" are not converted.
				Assert.Equal(new[] { "Permit", "A_Core001.dll", "P", "C", "PL", "CL", "7", "true", "applets", "false" },
					new[] { ext.name, ext.dll, ext.parmonk, ext.childmonk, ext.plinkprop, ext.clinkprop, ext.parentcomplistid, ext.cont, ext.rootpath, ext.external });
				AgencyPersonalizationConfig.EXTAUTO auto = config.Pages.AllFamilies[0].AllApplets[0].AllPages[0].AllExtAutos[0];
				Assert.Equal("Auto|Agency.Core|T", auto.classname + "|" + auto.NameSpace + "|" + auto.Title);

				File.WriteAllText(file, "not xml");
				// A file that is not XML yields a config with an empty namespace list instead of
				// throwing.
				Assert.Empty(AgencyPersonalizationConfig.AgencyConfigDeserialize(file).Namespaces.AllNamespaces);
			}
			finally
			{
				File.Delete(file);
			}
			// The file has been deleted by now, and a missing file yields the same empty config.
			Assert.Empty(AgencyPersonalizationConfig.AgencyConfigDeserialize(file).Namespaces.AllNamespaces);
		}
	}
}

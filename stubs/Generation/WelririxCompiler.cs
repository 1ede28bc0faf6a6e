// Stand-in for the compiler of Welririx's own product families, which is not part of this server:
// it compiles nothing and says so.
namespace Welririx.MetaData.DBCodeGen
{
	using System.Collections;
	using System.Collections.Specialized;
	using Welririx.Core;

	/// <summary>The language that code is generated in.</summary>
	public enum CodingType
	{
		CSharp,
		VB
	}

	public class WelririxCompiler
	{
		public Result CompileProductFamily(string productFamily, string owner, CodingType codingType, ArrayList referencedBusinessObjects, out StringCollection errors)
		{
			errors = new StringCollection();
			errors.Add("The Welririx product family compiler is not part of this server; " + productFamily + " was not compiled.");
			return new Result(53032, ResultSeverity.Error, errors[0]);
		}
	}
}

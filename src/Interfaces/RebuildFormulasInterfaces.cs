/*
 * Declares the rebuild contract. Every method returns a Result, and all except BuildEntireDll pass
 * their errors back in one out string. One RebuildAllFormulas overload adds a flag for applets.
 */
namespace Welririx.Core
{
	using System.Collections;

	/// <summary>Rebuilds the agency's formula and applet assemblies.</summary>
	public interface IRebuildFormulas
	{
		Result RebuildAllFormulasForAgencyProductFamily(Hashtable htDllNames, out string sAllErrors);
		Result RebuildAllApplets(out string sAllErrors);
		Result RebuildAllFormulas(out string sAllErrors);
		Result RebuildAllFormulas(out string sAllErrors, bool rebuildApplets);
		Result BuildEntireDll(string assemblyName, string assemblyNameWithSuffix, string productFamily);
	}
}

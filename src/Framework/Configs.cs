namespace Welririx.Core
{
	using System;
	using System.Collections.Generic;
	using Welririx.Core.AgencyUtils;
	using Welririx.Core.ConfigurationNew.Derived.Welririx8;
	using Welririx.Core.Data;

	/// <summary>The server's configuration sections by name; "Welririx8" reads the setting Welririx.RuntimeMode.</summary>
	public class ConfigContext
	{
		public object GetConfig(string name)
		{
			if (!string.Equals(name, "Welririx8", StringComparison.OrdinalIgnoreCase)) return null;
			Welririx8Config.RuntimeModes mode;
			Enum.TryParse(ServerApplication.Setting("Welririx.RuntimeMode"), true, out mode);
			return new Welririx8Config { RuntimeMode = mode };
		}
	}

	/// <summary>The system configuration: the runtime mode and the database providers.</summary>
	public class SystemConfig
	{
		public Welririx8Config.RuntimeModes RuntimeMode
		{
			get { return ((Welririx8Config)ServerApplication.ConfigContext.GetConfig("Welririx8")).RuntimeMode; }
		}

		public Result GetProvider(string name, out CDBProvider provider)
		{
			provider = null;
			return ServerApplication.GetProvider(name, ref provider);
		}
	}

	/// <summary>Finds the assembly of an agency component's moniker.</summary>
	public class MonikerConfig
	{
		/// <summary>
		/// The moniker of an agency type "Agency.Family.Component", with the assembly that the
		/// rebuild last wrote for its family.
		/// </summary>
		public Result LoadMoniker(string monikerName, bool createIfMissing, ref Moniker moniker)
		{
			string assemblyName = null;
			Result result = AgencyConfig.GetCompFamilyFileName(Moniker.GetAgencyName(monikerName), Moniker.GetFamilyName(monikerName), ref assemblyName);
			if (result.IsNoDataFound) return new Result(22, ResultSeverity.Error, "No assembly holds " + monikerName);
			moniker = new Moniker { MonikerName = monikerName, AssemblyName = assemblyName };
			return result;
		}
	}

	/// <summary>The enumerations that the product families' enumeration utilities cache, by name, until cleared.</summary>
	public class EnumerationsConfig
	{
		private readonly Dictionary<string, object> m_Cache = new Dictionary<string, object>();

		public void ClearEnumerationUtilsCache()
		{
			lock (m_Cache)
			{
				m_Cache.Clear();
			}
		}
	}
}

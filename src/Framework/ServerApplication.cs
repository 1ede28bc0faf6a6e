namespace Welririx.Core
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Linq;
	using Npgsql;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.Core.Logging;

	/// <summary>
	/// The server's entry point: its settings (appSettings Welririx.ConnectionString, Welririx.ProviderName,
	/// Welririx.ServerPath, Welririx.AgencyName, Welririx.EnhancementDirectory), its database providers,
	/// the creation of components by moniker, and its log.
	/// </summary>
	public static class ServerApplication
	{
		private static readonly Dictionary<string, CDBProvider> s_Providers = new Dictionary<string, CDBProvider>(StringComparer.OrdinalIgnoreCase);

		public static readonly Logger Log = new Logger();

		/// <summary>The server folder: bin/ holds the assemblies, the enhancement folder the agency's work.</summary>
		public static string Path { get; set; } = Setting("Welririx.ServerPath");
		public static string AgencyName { get; set; } = Setting("Welririx.AgencyName");
		public static string EnhancementDirectory { get; set; } = Setting("Welririx.EnhancementDirectory");
		public static string ProviderName { get; set; } = Setting("Welririx.ProviderName");
		public static string ConnectionString { get; set; } = Setting("Welririx.ConnectionString");

		private static string Setting(string name)
		{
			return ConfigurationManager.AppSettings[name] ?? "";
		}

		public static CDBProvider DefaultProvider
		{
			get
			{
				CDBProvider provider = null;
				GetProvider(ProviderName, ref provider).Assert("No default database provider");
				return provider;
			}
		}

		/// <summary>
		/// The provider of that name: the configured connection for the default provider's name,
		/// else the same server's database of that name.
		/// </summary>
		public static Result GetProvider(string name, ref CDBProvider provider)
		{
			if (string.IsNullOrEmpty(ConnectionString))
				return new Result(900001, ResultSeverity.Error, "The setting Welririx.ConnectionString is missing.");
			if (string.IsNullOrEmpty(name)) name = ProviderName;
			lock (s_Providers)
			{
				if (!s_Providers.TryGetValue(name, out provider))
				{
					NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(ConnectionString);
					if (!string.Equals(name, ProviderName, StringComparison.OrdinalIgnoreCase)) builder.Database = name;
					provider = s_Providers[name] = new CDBProvider(name, builder.ConnectionString);
				}
			}
			return Result.Success;
		}

		public static string GetEnhancementDirectory()
		{
			return EnhancementDirectory;
		}

		#region Components
		/// <summary>Creates the component that a moniker (the class's full name) names, for a user.</summary>
		public static IComponent NewComponent(string moniker, IAccessUser user)
		{
			return NewComponent(moniker, null, user);
		}

		/// <summary>Creates the component that a moniker names, as a child of parent, for a user.</summary>
		public static IComponent NewComponent(string moniker, IComponent parent, IAccessUser user)
		{
			Type type = FindType(moniker);
			if (type == null) throw new ArgumentException("No component has the moniker " + moniker);
			Component component = (Component)Activator.CreateInstance(type);
			component.Parent = parent;
			component.UserInfo = user ?? UserSecurityService.CurrentUser;
			return component;
		}

		public static T NewComponent<T>() where T : Component, new()
		{
			return new T { UserInfo = UserSecurityService.CurrentUser };
		}

		public static Result NewUserComponent(CDBProvider provider, out IAccessUser user)
		{
			user = new AccessUser { UsersDefaultProvider = provider };
			return Result.Success;
		}

		private static Type FindType(string fullName)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false, true)).FirstOrDefault(t => t != null);
		}
		#endregion

		#region Log
		public static void LogEntry(string message)
		{
			Log.Info(message);
		}

		public static void LogEntry(ResultSeverity severity, string message)
		{
			LogEntry("Welririx", severity, 0, message);
		}

		public static void LogEntry(string source, ResultSeverity severity, long code, string message)
		{
			Log.Write(severity.ToString(), source + " (" + code + "): " + message, null);
		}

		public static void LogEntry(string source, Result result)
		{
			for (int i = 0; i < result.Count; i++)
				Log.Write(result[i].Severity.ToString(), source + " (" + result[i].Code + "): " + result[i].Message, result[i].Exception);
		}
		#endregion
	}
}

namespace Welririx.Core
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using Npgsql;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.Core.Logging;
	using Welririx.Core.Security;

	/// <summary>
	/// The server's entry point: its settings (appSettings Welririx.ConnectionString, Welririx.ProviderName,
	/// Welririx.ServerPath, Welririx.AgencyName, Welririx.EnhancementDirectory), its database providers,
	/// the creation of components by moniker, and its log.
	/// </summary>
	public static class ServerApplication
	{
		private static readonly Dictionary<string, CDBProvider> s_Providers = new Dictionary<string, CDBProvider>(StringComparer.OrdinalIgnoreCase);

		public static readonly Logger Log = new Logger();
		public static readonly ConfigContext ConfigContext = new ConfigContext();
		public static readonly SystemConfig SysConfig = new SystemConfig();
		public static readonly MonikerConfig MonkConfig = new MonikerConfig();
		public static readonly EnumerationsConfig EnumerationsConfig = new EnumerationsConfig();
		private static readonly Dictionary<string, Assembly> s_RuleHandlers = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The server folder: bin/ holds the assemblies, the enhancement folder the agency's work.</summary>
		public static string Path { get; set; } = Setting("Welririx.ServerPath");
		public static string AgencyName { get; set; } = Setting("Welririx.AgencyName");
		public static string EnhancementDirectory { get; set; } = Setting("Welririx.EnhancementDirectory");
		public static string ProviderName { get; set; } = Setting("Welririx.ProviderName");
		public static string ConnectionString { get; set; } = Setting("Welririx.ConnectionString");

		/// <summary>Formula assemblies are read from their bytes, so the agency assemblies that they reference are found here.</summary>
		static ServerApplication()
		{
			AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
			{
				string dllName = new AssemblyName(args.Name).Name + ".dll";
				return File.Exists(System.IO.Path.Combine(AgencyUtils.AgencyConfig.BinPath, dllName)) ? LoadRuleHandlerAssembly(dllName) : null;
			};
		}

		internal static string Setting(string name)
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

		/// <summary>Creates the component of a class or of its interface, for the current user.</summary>
		public static T NewComponent<T>() where T : class
		{
			return (T)NewComponent(Moniker.GetMonikerName(typeof(T)), null, UserSecurityService.CurrentUser);
		}

		public static Result NewUserComponent(CDBProvider provider, out IAccessUser user)
		{
			user = new AccessUser { UsersDefaultProvider = provider };
			return Result.Success;
		}

		/// <summary>
		/// The agency's personalization of a component for a parent: the EXTCLASS of AgencyPersonalization.config
		/// whose childmonk is the moniker and whose parmonk is the parent's. Its class, NAMESPACE.EXTCLASS from its
		/// assembly in the enhancement folder, is created for the parent's user, and its clinkprop takes the
		/// parent's plinkprop. NoDataFound when the agency personalized none.
		/// </summary>
		public static Result LoadPersonalizedComponent(string monikerName, IComponent parent, ref IEnhancedComponent component)
		{
			try
			{
				AgencyPersonalizationConfig config = AgencyPersonalizationConfig.AgencyConfigDeserialize(AgencyUtils.AgencyConfig.ConfigPath);
				foreach (AgencyPersonalizationConfig.NAMESPACE ns in config.Namespaces.AllNamespaces)
					foreach (AgencyPersonalizationConfig.EXTCLASS ext in ns.AllExtClasses)
					{
						if (ext.childmonk != monikerName || ext.parmonk != parent.MonikerName) continue;
						string assembly = System.IO.Path.Combine(Path, GetEnhancementDirectory(), ext.rootpath ?? "", "bin", ext.dll);
						Component enhanced = (Component)Activator.CreateInstance(Assembly.LoadFrom(assembly).GetType(ns.name + "." + ext.name, true));
						enhanced.Parent = parent;
						enhanced.UserInfo = parent.UserInfo;
						component = (IEnhancedComponent)enhanced;
						return string.IsNullOrEmpty(ext.clinkprop) ? Result.Success : enhanced.SetProperty(ext.clinkprop, parent.GetProperty(ext.plinkprop));
					}
				return Result.NoDataFound;
			}
			catch (Exception e)
			{
				return new Result(23, ResultSeverity.Error, "Cannot load the personalization of " + monikerName + ": " + e.Message, e);
			}
		}

		private static Type FindType(string fullName)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false, true)).FirstOrDefault(t => t != null);
		}
		#endregion

		#region Agency formulas
		/// <summary>
		/// Runs the active formulas of an event in ExecOrder: each is the method MethodName of the class
		/// DefaultNamespace.BusinessObjectName (with "formulas" appended for an agency's signature) in the
		/// assembly DllName that the rebuild wrote to the enhancement folder's bin. returnValue is what
		/// the formulas returned: their Results added up, else the last one's value.
		/// </summary>
		public static Result InvokeSpecificEvent(int eventKey, IAccessUser user, ref object returnValue, object[] args)
		{
			try
			{
				IWelririxEvent welririxEvent = (IWelririxEvent)NewComponent("Welririx.Core.WelririxEvent", null, user);
				welririxEvent.EventKey = eventKey;
				Result result = welririxEvent.LoadByKey();
				if (result.HasFailed || result.IsNoDataFound)
					return result + new Result(21, ResultSeverity.Error, "No event has the key " + eventKey);

				string className = welririxEvent.DefaultNamespace + "." + welririxEvent.BusinessObjectName;
				if (welririxEvent.MethodSignature.ToLower().StartsWith(AgencyName.ToLower() + ".")) className += "formulas";
				foreach (IEventHandler handler in welririxEvent.AssociatedEvents)
				{
					if (!handler.Active) continue;
					Type type = LoadRuleHandlerAssembly(handler.DllName).GetType(className, true);
					MethodInfo method = type.GetMethod(handler.MethodName);
					if (method == null) return new Result(21, ResultSeverity.Error, className + " has no formula " + handler.MethodName);
					object value = method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), args);
					returnValue = returnValue is Result && value is Result ? (Result)returnValue + (Result)value : value;
				}
				return Result.Success;
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				return new Result(21, ResultSeverity.Error, inner.Message, inner);
			}
		}

		/// <summary>The formula assembly of that name, read once from the enhancement folder's bin.</summary>
		private static Assembly LoadRuleHandlerAssembly(string dllName)
		{
			lock (s_RuleHandlers)
			{
				Assembly assembly;
				if (!s_RuleHandlers.TryGetValue(dllName, out assembly))
					s_RuleHandlers[dllName] = assembly = Assembly.Load(File.ReadAllBytes(System.IO.Path.Combine(AgencyUtils.AgencyConfig.BinPath, dllName)));
				return assembly;
			}
		}

		/// <summary>Forgets the formula assemblies read, so that the next run reads the rebuilt ones.</summary>
		public static Result ClearAgencyRuleHandlerCache()
		{
			lock (s_RuleHandlers)
			{
				s_RuleHandlers.Clear();
			}
			return Result.Success;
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

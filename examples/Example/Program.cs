/*
 * Writes a user log entry and this user's "Example" preferences through components that
 * ServerApplication.NewComponent creates, then reads both back through fresh components and prints
 * them. Every call's Result is added into one running result, so any failure, written or read,
 * ends the run with exit code 1.
 */
using System;
using System.Xml;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Security;

namespace Welririx.Core.Example
{
	/// <summary>
	/// Saves a user log entry and a user's preferences (loaded first, so that a later run updates
	/// them) in the local PostgreSQL database that App.config names, then reads both back through
	/// ServerApplication.NewComponent.
	/// </summary>
	public static class Program
	{
		public static int Main()
		{
			// The first access on a thread creates the user on the default provider, named after
			// the process's user.
			IAccessUser user = UserSecurityService.CurrentUser;

			ISystemUserLog log = (ISystemUserLog)ServerApplication.NewComponent("Welririx.Core.SystemUserLog", user);
			log.UserName = user.UserName;
			log.SessionID = Guid.NewGuid().ToString("N");
			Result result = log.Add();

			XmlDocument xml = new XmlDocument();
			xml.LoadXml("<prefs><grid rows=\"25\" /></prefs>");
			IPreferences prefs = (IPreferences)ServerApplication.NewComponent("Welririx.Core.Preferences", user);
			prefs.ObjectKey = user.UserName;
			prefs.ObjectType = "Example";
			XmlDocument savedXml;
			// A load that finds nothing is not added, so a first run, with no stored preferences
			// yet, still goes on to save.
			Result loaded = prefs.LoadPrefs(out savedXml);
			if (loaded.HasFailed) result += loaded;
			result += prefs.SavePrefs(xml);
			if (result.HasFailed)
			{
				Console.Error.WriteLine(result.Description);
				return 1;
			}

			// New components are used so that the values printed come from the database and not
			// from the objects that wrote them.
			ISystemUserLog readLog = (ISystemUserLog)ServerApplication.NewComponent("Welririx.Core.SystemUserLog", user);
			readLog.UserLogKey = log.UserLogKey;
			result += readLog.LoadByKey();
			IPreferences readPrefs = (IPreferences)ServerApplication.NewComponent("Welririx.Core.Preferences", user);
			readPrefs.ObjectKey = user.UserName;
			readPrefs.ObjectType = "Example";
			XmlDocument readXml;
			result += readPrefs.LoadPrefs(out readXml);
			// The result still holds the write results as well, and a record that was not found
			// counts as a failure here.
			if (result.HasFailed || result.IsNoDataFound)
			{
				Console.Error.WriteLine("Could not read back: " + result.Description);
				return 1;
			}

			Console.WriteLine("User log {0}: user {1}, session {2}", readLog.UserLogKey, readLog.UserName, readLog.SessionID);
			Console.WriteLine("Preferences {0} of {1}: {2}", readPrefs.PreferencesKey, readPrefs.ObjectKey, readXml.OuterXml);
			return 0;
		}
	}
}

using System;
using Welririx.Core.AccessControl;
using Welririx.Core.Security;

namespace Welririx.Core.Tests
{
	/// <summary>Creates components as the server does, and names that no other test uses.</summary>
	internal static class TestComponents
	{
		/// <summary>
		/// Components are created through the server with the current user.
		/// </summary>
		public static T New<T>(string moniker) where T : class
		{
			return (T)ServerApplication.NewComponent(moniker, UserSecurityService.CurrentUser);
		}

		public static string Unique(string prefix)
		{
			// Ten characters of a GUID, so Unique("Fam") gives a 13-character name.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>An event added to the database, of the family, named after the business object.</summary>
		public static IWelririxEvent AddEvent(string family, string businessObject, string name, string signature = "")
		{
			IWelririxEvent evt = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			evt.ProductFamilyName = family;
			evt.BusinessObjectName = businessObject;
			evt.Name = name;
			evt.DefaultNamespace = "Agency." + family;
			evt.MethodSignature = signature;
			Result added = evt.Add();
			// Throwing stops the test at the setup step, with the failing result attached.
			if (added.HasFailed) throw new ResultException(added);
			return evt;
		}

		/// <summary>A handler of the event added to the database.</summary>
		public static IEventHandler AddHandler(IWelririxEvent evt, string displayName, Action<IEventHandler> set = null)
		{
			IEventHandler handler = New<IEventHandler>("Welririx.Core.EventHandler");
			handler.Event = evt;
			handler.HandlerDisplayName = displayName;
			handler.MethodName = displayName;
			handler.Active = true;
			// The callback runs before Add, so whatever it sets is saved with the handler.
			if (set != null) set(handler);
			Result added = handler.Add();
			if (added.HasFailed) throw new ResultException(added);
			return handler;
		}
	}
}

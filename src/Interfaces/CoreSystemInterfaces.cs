/*
 * Declares the contracts for the Core system records: user session logs, per-session data, stored
 * preferences and dated system information. Each record has a component interface over IComponent
 * and a collection interface over IComponentCollection. Each collection carries the same key
 * property as its item. Where the paired interface adds members, it adds a typed session value,
 * loading session data by keys, and XML preference handling.
 */
namespace Welririx.Core
{
	using System;
	using System.Xml;
	using Welririx.Core.Business;

	// The interfaces of the Core system components: each Base interface holds the generated
	// properties, the one beside it what the hand-written class adds.

	public interface ISystemUserLogBase : IComponent
	{
		bool IsValidSession { get; set; }
		string SessionID { get; set; }
		int UserLogKey { get; set; }
		string UserName { get; set; }
		string WindowsName { get; set; }
	}

	public interface ISystemUserLog : ISystemUserLogBase
	{
	}

	public interface ISystemUserLogCollectionBase : IComponentCollection
	{
		int UserLogKey { get; set; }
	}

	public interface ISystemUserLogCollection : ISystemUserLogCollectionBase
	{
	}

	public interface ISessionDataBase : IComponent
	{
		string AppletId { get; set; }
		string DataKey { get; set; }
		string SerializedData { get; set; }
		int SessionDataKey { get; set; }
		string SessionId { get; set; }
	}

	public interface ISessionData : ISessionDataBase
	{
		object DataValue { get; set; }
	}

	public interface ISessionDataCollectionBase : IComponentCollection
	{
		int SessionDataKey { get; set; }
	}

	public interface ISessionDataCollection : ISessionDataCollectionBase
	{
		/// <summary>
		/// The three Load overloads take session, applet and data key in that order, each adding
		/// one argument, and each reports through a Result.
		/// </summary>
		Result Load(string sessionId);
		Result Load(string sessionId, string appletId);
		Result Load(string sessionId, string appletId, string dataKey);
	}

	public interface IPreferencesBase : IComponent
	{
		string Data { get; set; }
		string ObjectKey { get; set; }
		string ObjectType { get; set; }
		int PreferencesKey { get; set; }
	}

	public interface IPreferences : IPreferencesBase
	{
		/// <summary>
		/// LoadPrefs hands the document back through an out parameter so that the return value can
		/// stay a Result, and SavePrefs takes a document of the same type.
		/// </summary>
		Result LoadPrefs(out XmlDocument xml);
		Result SavePrefs(XmlDocument xml);
	}

	public interface IPreferencesCollectionBase : IComponentCollection
	{
		int PreferencesKey { get; set; }
	}

	public interface IPreferencesCollection : IPreferencesCollectionBase
	{
	}

	public interface ISystemInformationBase : IComponent
	{
		string Description { get; set; }
		DateTime EffectiveDate { get; set; }
		DateTime ExpireDate { get; set; }
		string Key { get; set; }
		string Value { get; set; }
	}

	public interface ISystemInformation : ISystemInformationBase
	{
	}

	public interface ISystemInformationCollectionBase : IComponentCollection
	{
		string Key { get; set; }
	}

	public interface ISystemInformationCollection : ISystemInformationCollectionBase
	{
	}
}

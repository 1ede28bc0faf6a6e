/*
 * Drives the server's system components against the database through TestComponents.New, which
 * creates each one by moniker for the current user. Covered here are add, load, update and delete
 * on user logs, session data, preferences and system information, loading collections by criteria,
 * nested transactions and licence checks. The tests build keys and values from fresh GUIDs so that
 * their rows can be told apart from rows already in the tables. Several asserts rely on a
 * component loading its row as soon as its key property is assigned, with no explicit LoadByKey
 * call.
 */
using System;
using System.Xml;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Xunit;

namespace Welririx.Core.Tests
{
	public class SystemComponentTests
	{
		/// <summary>
		/// Saves each test from naming TestComponents; the cast to T fails if the moniker builds a
		/// component of another type.
		/// </summary>
		private static T New<T>(string moniker) where T : class
		{
			return TestComponents.New<T>(moniker);
		}

		[Fact]
		public void UserLogAddsLoadsUpdatesAndDeletes()
		{
			ISystemUserLog first = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			first.UserName = "alice";
			first.SessionID = "s-1";
			Assert.True(first.Add().IsSuccess);
			ISystemUserLog second = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			second.UserName = "bob";
			Assert.True(second.Add().IsSuccess);
			// Each Add assigns its own UserLogKey, so two rows added one after the other never
			// share a key.
			Assert.NotEqual(first.UserLogKey, second.UserLogKey);

			ISystemUserLog loaded = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			// Assigning the key alone loads the row, which is why UserName reads back "alice" with
			// no LoadByKey call.
			loaded.UserLogKey = first.UserLogKey;
			Assert.Equal("alice", loaded.UserName);
			Assert.True(loaded.IsValidSession);
			loaded.WindowsName = "DOMAIN\\alice";
			Assert.True(loaded.Update().IsSuccess);

			ISystemUserLog again = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			again.UserLogKey = first.UserLogKey;
			Assert.True(again.LoadByKey().IsSuccess);
			Assert.Equal("DOMAIN\\alice", again.WindowsName);
			Assert.Equal("s-1", again.SessionID);

			Assert.True(again.Delete().IsSuccess);
			// A row that is gone makes LoadByKey return NoDataFound rather than a failure.
			Assert.True(again.LoadByKey().IsNoDataFound);

			ISystemUserLog nameless = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			nameless.SessionID = "s-2";
			// Without UserName, Add fails, and the description names the missing field and the
			// component.
			Result refused = nameless.Add();
			Assert.True(refused.HasFailed);
			Assert.Contains("UserName is required for SystemUserLog", refused.Description);
		}

		[Fact]
		public void SessionDataKeepsObjectsAndLoadsBySessionAppletAndKey()
		{
			string session = Guid.NewGuid().ToString("N").Substring(0, 20);
			// Two rows share the session and the data key "grid": one belongs to applet A1 and one
			// has a null applet.
			foreach (string applet in new[] { "A1", null })
			{
				ISessionData data = New<ISessionData>("Welririx.Core.SessionData");
				data.SessionId = session;
				data.AppletId = applet;
				data.DataKey = "grid";
				data.DataValue = new[] { 3, 1, 4 };
				Assert.True(data.Add().IsSuccess);
			}

			ISessionDataCollection all = New<ISessionDataCollection>("Welririx.Core.SessionDataCollection");
			Assert.True(all.Load(session).IsSuccess);
			// Loading by session alone ignores the applet and returns both rows.
			Assert.Equal(2, all.Count);

			ISessionDataCollection withoutApplet = New<ISessionDataCollection>("Welririx.Core.SessionDataCollection");
			// A null applet matches only the row stored without one, and that row reads back with
			// AppletId "" rather than null.
			withoutApplet.Load(session, null);
			Assert.Single(withoutApplet);
			Assert.Equal("", ((ISessionData)withoutApplet[0]).AppletId);

			ISessionDataCollection byKey = New<ISessionDataCollection>("Welririx.Core.SessionDataCollection");
			byKey.Load(session, "A1", "grid");
			ISessionData fresh = New<ISessionData>("Welririx.Core.SessionData");
			// Assigning SessionDataKey loads the row, and DataValue comes back as the same int
			// array that was stored.
			fresh.SessionDataKey = ((ISessionData)byKey[0]).SessionDataKey;
			Assert.Equal(new[] { 3, 1, 4 }, (int[])fresh.DataValue);
			fresh.DataValue = new System.Text.StringBuilder("grid");
			Assert.Equal("grid", fresh.DataValue.ToString());

			// A load with no matching row returns NoDataFound and also empties the rows that the
			// collection loaded before.
			Assert.True(byKey.Load(session, "A1", "other").IsNoDataFound);
			Assert.Empty(byKey);
		}

		[Fact]
		public void PreferencesSaveThenUpdateAndLoadTheirXml()
		{
			string owner = Guid.NewGuid().ToString("N").Substring(0, 20);
			XmlDocument xml = new XmlDocument();
			xml.LoadXml("<prefs><grid rows=\"10\" /></prefs>");
			IPreferences prefs = New<IPreferences>("Welririx.Core.Preferences");
			prefs.ObjectKey = owner;
			prefs.ObjectType = "Grid";
			// The first SavePrefs adds a row and assigns PreferencesKey; the second save on the
			// same instance updates that row and keeps the key.
			Assert.True(prefs.SavePrefs(xml).IsSuccess);
			int key = prefs.PreferencesKey;
			xml.DocumentElement.SetAttribute("v", "2");
			Assert.True(prefs.SavePrefs(xml).IsSuccess);
			Assert.Equal(key, prefs.PreferencesKey);
			IPreferences twin = New<IPreferences>("Welririx.Core.Preferences");
			twin.ObjectKey = owner;
			twin.ObjectType = "Grid";
			// A second instance for the same ObjectKey and ObjectType cannot save, so that pair
			// can hold only one stored row.
			Assert.True(twin.SavePrefs(xml).HasFailed);

			IPreferences loaded = New<IPreferences>("Welririx.Core.Preferences");
			loaded.ObjectKey = owner;
			loaded.ObjectType = "Grid";
			XmlDocument read;
			// LoadPrefs finds the row by ObjectKey and ObjectType and parses Data back into an
			// XmlDocument.
			Assert.True(loaded.LoadPrefs(out read).IsSuccess);
			Assert.Equal(xml.OuterXml, read.OuterXml);

			loaded.Data = "not xml";
			Assert.True(loaded.Update().IsSuccess);
			// With no owner or type set, nothing matches and the result is NoDataFound.
			Assert.True(New<IPreferences>("Welririx.Core.Preferences").LoadPrefs(out read).IsNoDataFound);
			IPreferences broken = New<IPreferences>("Welririx.Core.Preferences");
			broken.ObjectKey = owner;
			broken.ObjectType = "Grid";
			// Data that is not XML makes LoadPrefs fail instead of returning a document.
			Assert.True(broken.LoadPrefs(out read).HasFailed);

			broken.Data = "";
			Assert.True(broken.Update().IsSuccess);
			IPreferences empty = New<IPreferences>("Welririx.Core.Preferences");
			empty.ObjectKey = owner;
			empty.ObjectType = "Grid";
			// Empty Data is reported as NoDataFound, and the out document is null.
			Assert.True(empty.LoadPrefs(out read).IsNoDataFound);
			Assert.Null(read);
		}

		[Fact]
		public void SystemInformationUnderItsStringKeyAndEffectiveDates()
		{
			string key = Guid.NewGuid().ToString("N");
			ISystemInformation info = New<ISystemInformation>("Welririx.Core.SystemInformation");
			info.Key = key;
			info.Value = "8.4";
			info.Description = "version";
			Assert.True(info.Add().IsSuccess);
			// With its dates left at their defaults, a newly added row is effective.
			Assert.True(info.IsEffective);

			ISystemInformation loaded = New<ISystemInformation>("Welririx.Core.SystemInformation");
			loaded.Key = key;
			Assert.Equal("8.4", loaded.Value);
			// IsEffective needs EffectiveDate on or before today and ExpireDate on or after today:
			// expiry yesterday gives false, a start tomorrow gives false, and both set to today
			// gives true, so both bounds include today.
			loaded.ExpireDate = DateTime.Today.AddDays(-1);
			Assert.False(loaded.IsEffective);
			loaded.ExpireDate = DateTime.Today;
			loaded.EffectiveDate = DateTime.Today.AddDays(1);
			Assert.False(loaded.IsEffective);
			loaded.EffectiveDate = DateTime.Today;
			Assert.True(loaded.IsEffective);
			Assert.True(loaded.Update().IsSuccess);

			ISystemInformationCollection all = New<ISystemInformationCollection>("Welririx.Core.SystemInformationCollection");
			Assert.True(all.Load().IsSuccess);
			ISystemInformationCollection byValue = New<ISystemInformationCollection>("Welririx.Core.SystemInformationCollection");
			DBOperativeCollection criteria = new DBOperativeCollection();
			// The criterion selects rows whose Key, named by the common ID "SystemInformation.Key"
			// in the Core family, equals the value.
			criteria.Add(new IDOperativeByCommonID("Core", "SystemInformation.Key", key));
			Assert.True(byValue.Load(criteria).IsSuccess);
			Assert.Equal(DateTime.Today, ((ISystemInformation)byValue[0]).EffectiveDate);

			Assert.True(loaded.Delete().IsSuccess);
			// Reloading the same criteria after the delete returns NoDataFound.
			Assert.True(byValue.Load(criteria).IsNoDataFound);
		}

		[Theory]
		[InlineData("Welririx.Core.SystemUserLog", "USRNAME", "SystemUserLog.UserName")]
		[InlineData("Welririx.Core.Preferences", "OBJKEY", "Preferences.ObjectKey")]
		public void CollectionsLoadAllRowsAndRowsMatchingACriterion(string moniker, string column, string commonID)
		{
			string value = Guid.NewGuid().ToString("N").Substring(0, 20);
			IComponent row = New<IComponent>(moniker);
			row.SetDataValue(column, value);
			Assert.True(row.Add().IsSuccess);

			IComponentCollection all = New<IComponentCollection>(moniker + "Collection");
			Assert.True(all.Load().IsSuccess);
			IComponentCollection matching = New<IComponentCollection>(moniker + "Collection");
			DBOperativeCollection criteria = new DBOperativeCollection();
			criteria.Add(new IDOperativeByCommonID("Core", commonID, value));
			Assert.True(matching.Load(criteria).IsSuccess);
			// The value is unique to this run, so the criterion must match exactly one row, and
			// that row must have the same type as the component that added it.
			IComponent found = (IComponent)Assert.Single(matching);
			Assert.IsType(row.GetType(), found);
			Assert.Equal(value, found.GetDataValue(column));
			Assert.True(all.Count >= matching.Count);
		}

		[Fact]
		public void NestedTransactionsAreSavepointsThatTheOutermostCommitsOrRollsBack()
		{
			ISystemUserLog outer = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			// The transaction is begun through one component, yet it also covers the separate
			// inner component, whose Add is undone by the inner rollback.
			ITransactable transaction = (ITransactable)outer;
			Assert.True(transaction.BeginTransaction("Outer").IsSuccess);
			outer.UserName = "kept";
			Assert.True(outer.Add().IsSuccess);
			Assert.True(transaction.BeginTransaction("Inner").IsSuccess);
			ISystemUserLog inner = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			inner.UserName = "undone";
			Assert.True(inner.Add().IsSuccess);
			// Rolling back "Inner" undoes only the work done since "Inner" began, so the outer
			// commit keeps the "kept" row and drops the "undone" one.
			Assert.True(transaction.RollBackTransaction("Inner").IsSuccess);
			Assert.True(transaction.CommitTransaction("Outer").IsSuccess);
			Assert.True(inner.LoadByKey().IsNoDataFound);
			Assert.True(outer.LoadByKey().IsSuccess);

			Assert.True(transaction.BeginTransaction("Outer").IsSuccess);
			outer.WindowsName = "changed";
			Assert.True(outer.Update().IsSuccess);
			Assert.True(transaction.RollBackTransaction("Outer").IsSuccess);
			ISystemUserLog again = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			again.UserLogKey = outer.UserLogKey;
			// Rolling back the outermost transaction discards the update, so a fresh load reads
			// WindowsName as "".
			Assert.Equal("", again.WindowsName);
			// After the outermost rollback no transaction is open, so this commit fails.
			Assert.True(transaction.CommitTransaction("Outer").HasFailed);

			// An outermost commit that the database refuses ends the transaction all the same.
			Assert.True(transaction.BeginTransaction("Outer").IsSuccess);
			((IReadOnlyComponent)outer).GetProvider().Execute("create temp table twice (id int unique deferrable initially deferred); insert into twice values (1), (1)", null);
			// The deferred unique constraint sees the duplicate value only at commit time, which
			// makes this commit fail.
			Assert.True(transaction.CommitTransaction("Outer").HasFailed);
			Assert.True(transaction.BeginTransaction("Outer").IsSuccess);
			Assert.True(transaction.CommitTransaction("Outer").IsSuccess);
		}

		/// <summary>
		/// The note is changed only by the license it reports, so the asserts below show what a
		/// component does when that license is missing.
		/// </summary>
		private class LicensedNote : Agency.Test.EventNote
		{
			public override string SystemLicense { get { return "YCMD1400"; } }
		}

		[Fact]
		public void AComponentThatNeedsALicenceIsNeitherSavedNorLoaded()
		{
			Agency.Test.EventNote.EnsureFamily();
			LicensedNote note = new LicensedNote { UserInfo = Welririx.Core.Security.UserSecurityService.CurrentUser };
			note.Note = "licensed";
			// The current user does not hold this license, so IsLicensed is false.
			Assert.False(note.IsLicensed);
			Result added = note.Add();
			Assert.True(added.HasFailed);
			// Add refuses the note, and the description says it is not licensed.
			Assert.Contains("is not licensed", added.Description);
			note.NoteKey = 1;
			// Loading is refused the same way, whatever key is set.
			Assert.True(note.LoadByKey().HasFailed);
		}
	}
}

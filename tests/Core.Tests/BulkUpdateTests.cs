/*
 * Exercises BulkUpdateService and MDStaticHelp.FindLinkedObjects against stored events, handlers
 * and agency notes. Each test makes fresh records through the TestComponents helpers, runs one
 * bulk operation, then reads the records back by key to check what was saved. Handler and Noted
 * give fresh components carrying only a key, so the checks see stored values rather than the
 * instances the test changed. Original is the source whose named properties are copied onto the
 * targets. Each event gets a Unique name, so counts and lists cover only the records that test
 * made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agency.Test;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Xunit;
using static Welririx.Core.Tests.TestComponents;

namespace Welririx.Core.Tests
{
	public class BulkUpdateTests
	{
		/// <summary>
		/// A new handler carrying only the given key; the checks below read SourceCode,
		/// HandlerDisplayName and Event from it and expect the saved values.
		/// </summary>
		private static IEventHandler Handler(int key)
		{
			IEventHandler handler = New<IEventHandler>("Welririx.Core.EventHandler");
			handler.HandlerKey = key;
			return handler;
		}

		/// <summary>
		/// The source of a bulk change: only the properties named in each call are copied from it,
		/// which is why Second keeps its HandlerDisplayName below although this one says Copied.
		/// </summary>
		private static IEventHandler Original(string sourceCode)
		{
			IEventHandler original = New<IEventHandler>("Welririx.Core.EventHandler");
			original.HandlerDisplayName = "Copied";
			original.MethodName = "Copied";
			original.SourceCode = sourceCode;
			return original;
		}

		/// <summary>
		/// EnsureFamily runs first so that the agency EventNote family exists before a note is
		/// made; Assert stops the test when Add fails.
		/// </summary>
		private static EventNote AddNote(IWelririxEvent evt, string text)
		{
			EventNote.EnsureFamily();
			EventNote note = New<EventNote>("Agency.Test.EventNote");
			note.EventKey = evt.EventKey;
			note.Note = text;
			note.Add().Assert();
			return note;
		}

		/// <summary>
		/// A NotedEvent keyed like evt, whose Notes the tests read to see that event's notes.
		/// </summary>
		private static NotedEvent Noted(IWelririxEvent evt)
		{
			NotedEvent noted = New<NotedEvent>("Agency.Test.NotedEvent");
			noted.EventKey = evt.EventKey;
			return noted;
		}

		[Fact]
		public void CopiedBindsAreSavedOnEachItemAndFailuresAreListed()
		{
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			IEventHandler first = AddHandler(evt, "First"), second = AddHandler(evt, "Second");
			// This handler has no HandlerKey, so its save is expected to fail with "HandlerKey is
			// required" while the other two are still saved: 2 saved and a single error naming it.
			IEventHandler unsaved = New<IEventHandler>("Welririx.Core.EventHandler");
			unsaved.Event = evt;

			IList<BulkUpdateError> errors;
			int saved = BulkUpdateService.ApplyChanges(Original("Return Result.Success"), new[] { first, unsaved, second }, new[] { "SourceCode" }, out errors);

			Assert.Equal(2, saved);
			Assert.Same(unsaved, Assert.Single(errors).Component);
			Assert.Contains("HandlerKey is required", errors[0].Result.Description);
			Assert.Equal("Return Result.Success", Handler(second.HandlerKey).SourceCode);
			Assert.Equal("Second", Handler(second.HandlerKey).HandlerDisplayName);

			IWelririxEvent other = AddEvent("Core", Unique("Permit"), "OnSave");
			IEventHandler moving = Original("unused");
			moving.Event = other;
			// Binds may be paths: copying the three Event.* properties from a handler whose Event
			// is other is expected to move both handlers to other's EventKey.
			saved = BulkUpdateService.ApplyChanges(moving, new[] { Handler(first.HandlerKey), Handler(second.HandlerKey) },
				new[] { "Event.ProductFamilyName", "Event.BusinessObjectName", "Event.Name" }, out errors);
			Assert.Equal(2, saved);
			Assert.Empty(errors);
			Assert.Equal(new[] { other.EventKey, other.EventKey }, new[] { first, second }.Select(h => Handler(h.HandlerKey).Event.EventKey));
		}

		[Fact]
		public void AddGivesEachParentANewChildCopiedFromTheOriginal()
		{
			IWelririxEvent one = AddEvent("Core", Unique("Permit"), "OnAdd"), two = AddEvent("Core", Unique("Permit"), "OnAdd");
			AddHandler(two, "Existing");

			IList<BulkUpdateError> errors;
			// With a parent list and the child collection AssociatedEvents, Add makes one new
			// child per parent; two already has Existing, so its copy is expected second with
			// ExecOrder 2.
			int saved = BulkUpdateService.ApplyChanges(Original("Return Nothing"), new[] { one, two }, "AssociatedEvents",
				new[] { "HandlerDisplayName", "MethodName", "SourceCode" }, new Dictionary<string, string>(), BulkUpdateAction.Add, out errors);

			Assert.Equal(2, saved);
			Assert.Empty(errors);
			Assert.Equal(new[] { "Copied" }, Handlers(one).Select(h => h.HandlerDisplayName));
			Assert.Equal(new[] { "Existing", "Copied" }, Handlers(two).Select(h => h.HandlerDisplayName));
			Assert.Equal(2, Handlers(two)[1].ExecOrder);
		}

		private static IEventHandler[] Handlers(IWelririxEvent evt)
		{
			IWelririxEvent loaded = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			loaded.EventKey = evt.EventKey;
			return loaded.AssociatedEvents.Cast<IEventHandler>().ToArray();
		}

		[Fact]
		public void UpdateChangesOnlyTheChildrenThatMatchIgnoringCaseAndSpaces()
		{
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			IEventHandler first = AddHandler(evt, "First", h => h.SourceCode = "Return 1");
			IEventHandler second = AddHandler(evt, "Second", h => h.SourceCode = "Return 2");

			IList<BulkUpdateError> errors;
			// The match value " FIRST " is expected to find the handler First despite case and
			// spaces, so saved is 1 and Second keeps "Return 2".
			int saved = BulkUpdateService.ApplyChanges(Original("Return 3"), new[] { evt }, "AssociatedEvents", new[] { "SourceCode" },
				new Dictionary<string, string> { { "HandlerDisplayName", " FIRST " } }, BulkUpdateAction.Update, out errors);

			Assert.Equal(1, saved);
			Assert.Equal("Return 3", Handler(first.HandlerKey).SourceCode);
			Assert.Equal("Return 2", Handler(second.HandlerKey).SourceCode);
		}

		[Fact]
		public void ReplaceExpiresTheMatchingChildAndAddsACopy()
		{
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			EventNote old = AddNote(evt, "old");
			AddNote(evt, "other");
			EventNote original = new EventNote { Note = "new" };
			DateTime expire = DateTime.Today.AddDays(-1);

			IList<BulkUpdateError> errors;
			// Replace with the match Note = "OLD" expires the note old on the given date and adds
			// the copy new; other and the copy keep NullDefault.DateTimeDefault, as the expected
			// ExpireDate list shows.
			int saved = BulkUpdateService.ApplyChanges(original, new[] { Noted(evt) }, "Notes", new[] { "Note" },
				new Dictionary<string, string> { { "Note", "OLD" } }, BulkUpdateAction.Replace, null, expire, out errors);

			Assert.Equal(1, saved);
			EventNote[] notes = Noted(evt).Notes.Cast<EventNote>().ToArray();
			Assert.Equal(new[] { "old", "other", "new" }, notes.Select(n => n.Note));
			Assert.Equal(new[] { expire, NullDefault.DateTimeDefault, NullDefault.DateTimeDefault }, notes.Select(n => n.ExpireDate));

			AddHandler(evt, "First");
			// Without an expire date Replace is expected to fail for each target, here the same
			// event twice: 0 replaced and two errors, the first naming ExpireDate.
			int replaced = BulkUpdateService.ApplyChanges(Original("Return 4"), new[] { evt, evt }, "AssociatedEvents", new[] { "SourceCode" },
				new Dictionary<string, string>(), BulkUpdateAction.Replace, out errors);
			Assert.Equal(0, replaced);
			Assert.Equal(2, errors.Count);
			Assert.Contains("ExpireDate", errors[0].Result.Description);
		}

		[Fact]
		public void ReferencesMoveToTheNewRecordUnlessTheRecordRefusesOrItsTableIsExempt()
		{
			IWelririxEvent from = AddEvent("Core", Unique("Permit"), "OnAdd"), to = AddEvent("Core", Unique("Permit"), "OnAdd");
			IEventHandler handler = AddHandler(from, "First");
			EventNote moved = AddNote(from, "move"), kept = AddNote(from, "keep");

			int count;
			IList<BulkUpdateError> errors;
			// Three records refer to from, yet the expected count is 2: the handler and the note
			// move go to to, while keep stays with from.
			Result result = BulkUpdateService.ChangeAllReferences(typeof(WelririxEvent), from.EventKey, to.EventKey, null, out count, out errors);

			Assert.True(result.IsSuccess, result.Description);
			Assert.Empty(errors);
			Assert.Equal(2, count);
			Assert.Equal(to.EventKey, Handler(handler.HandlerKey).Event.EventKey);
			Assert.Equal(new[] { "move" }, Noted(to).Notes.Cast<EventNote>().Select(n => n.Note));
			Assert.Equal(new[] { "keep" }, Noted(from).Notes.Cast<EventNote>().Select(n => n.Note));

			// Naming Agency.Test.EventNote as exempt leaves the notes where they are, so moving
			// back counts only the handler.
			Assert.True(BulkUpdateService.ChangeAllReferences(typeof(WelririxEvent), to.EventKey, from.EventKey, new[] { "Agency.Test.EventNote" }, out count, out errors).IsSuccess);
			Assert.Equal(1, count);
			Assert.Equal(from.EventKey, Handler(handler.HandlerKey).Event.EventKey);
			Assert.Equal(new[] { "move" }, Noted(to).Notes.Cast<EventNote>().Select(n => n.Note));
		}

		[Fact]
		public void AFunctionRunsOnEachReferencingRecordAndCountsTheChangedOnes()
		{
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			AddHandler(evt, "First");
			AddHandler(evt, "Second");
			AddNote(evt, "note");
			List<string> seen = new List<string>();

			int count;
			// The function gets each record that refers to the event and the referring column; the
			// note answered with an Information result is seen but not counted, so count is 2.
			Result result = BulkUpdateService.ApplyFunction(typeof(WelririxEvent), evt.EventKey, (rec, column) =>
			{
				seen.Add(rec.MonikerName + "." + column);
				return rec is IEventHandler ? rec.SetProperty("Comments", "seen") + rec.Update() : new Result(-1, ResultSeverity.Information, "left alone");
			}, out count);

			Assert.True(result.IsSuccess, result.Description);
			Assert.Equal(2, count);
			// seen is sorted because the tests do not assert the order in which records are
			// visited.
			Assert.Equal(new[] { "Agency.Test.EventNote.EVENTKEY", "Welririx.Core.EventHandler.EVENTKEY", "Welririx.Core.EventHandler.EVENTKEY" }, seen.OrderBy(s => s));
			Assert.Equal(new[] { "seen", "seen" }, Handlers(evt).Select(h => h.Comments));
		}

		[Fact]
		public void LinkedObjectsAreTheTablesThatAForeignKeyLinksToAComponent()
		{
			EventNote.EnsureFamily();
			System.Collections.ArrayList linked = null;
			CDBProvider provider = ((IReadOnlyComponent)UserSecurityService.CurrentUser).GetProvider();

			// With false the list holds every object linked to WelririxEvent, itself included;
			// with true only the agency's EventNote; for Preferences the call is expected to
			// return NoDataFound.
			Assert.True(MDStaticHelp.FindLinkedObjects(provider, "Core", "WelririxEvent", false, ref linked).IsSuccess);
			Assert.Equal(new[] { "Agency.Test.EventNote", "Welririx.Core.EventHandler", "Welririx.Core.WelririxEvent" }, linked.Cast<string>());
			Assert.True(MDStaticHelp.FindLinkedObjects(provider, "Core", "WelririxEvent", true, ref linked).IsSuccess);
			Assert.Equal(new[] { "Agency.Test.EventNote" }, linked.Cast<string>());
			Assert.True(MDStaticHelp.FindLinkedObjects(provider, "Core", "Preferences", true, ref linked).IsNoDataFound);
		}
	}
}

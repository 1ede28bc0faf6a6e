/*
 * Runs xUnit tests of the event, event handler, handler display and translation components against
 * the database. Each test creates its rows through the TestComponents helpers, using names from
 * Unique so that runs don't collide. It then checks the results through fresh component instances
 * that are given only a key, an ID or a display name, so each assertion covers what was stored as
 * well as what is in memory. The last test creates a database and checks that it appears in the
 * list of metadata databases, dropping it again in a finally block.
 */
using System;
using System.Collections;
using System.Linq;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Security;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Xunit;
using static Welririx.Core.Tests.TestComponents;

namespace Welririx.Core.Tests
{
	public class EventTests
	{
		[Fact]
		public void HandlersOfAnEventTakeTheNextExecOrderAndLeadBackToIt()
		{
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			IEventHandler first = AddHandler(evt, "First");
			IEventHandler second = AddHandler(evt, "Second");
			// Handlers added one after another to the same event are expected to get ExecOrder 1
			// and then 2.
			Assert.Equal(1, first.ExecOrder);
			Assert.Equal(2, second.ExecOrder);

			// A new instance with only EventKey set has to fetch its handlers from the database
			// before it can write them as XML.
			IWelririxEvent written = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			written.EventKey = evt.EventKey;
			System.Text.StringBuilder xml = new System.Text.StringBuilder();
			// Fragment conformance lets the writer take content that has no single root element.
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(xml, new System.Xml.XmlWriterSettings { ConformanceLevel = System.Xml.ConformanceLevel.Fragment }))
				((System.Xml.Serialization.IXmlSerializable)written.AssociatedEvents).WriteXml(writer);
			Assert.Contains(">Second<", xml.ToString());

			IWelririxEvent loaded = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			loaded.EventKey = evt.EventKey;
			Assert.Equal(new[] { "First", "Second" }, loaded.AssociatedEvents.Cast<IEventHandler>().Select(h => h.HandlerDisplayName));
			IEventHandler read = New<IEventHandler>("Welririx.Core.EventHandler");
			// Only the handler key is set, so reading Event has to load the parent event through
			// that handler.
			read.HandlerKey = second.HandlerKey;
			Assert.Equal(evt.Name, read.Event.Name);
			Assert.Equal(evt.EventKey, read.Event.EventKey);

			read.SourceCode = "Return Result.Success";
			Assert.True(read.Update().IsSuccess);
			IEventHandler again = New<IEventHandler>("Welririx.Core.EventHandler");
			again.HandlerKey = second.HandlerKey;
			Assert.Equal("Return Result.Success", again.SourceCode);
			// After the delete, the same key is expected to report no data rather than a failure.
			Assert.True(again.Delete().IsSuccess);
			Assert.True(again.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void AnEventWhoseAddFailsReportsTheFailure()
		{
			IWelririxEvent evt = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			// The name is set but no product family, so Add is expected to fail, with
			// ProductFamilyName named in its description.
			evt.Name = "OnAdd";
			Result added = evt.Add();
			Assert.True(added.HasFailed);
			Assert.Contains("ProductFamilyName is required", added.Description);
		}

		[Fact]
		public void AHandlerOfAnEventThatIsNotInTheDatabaseIsRefused()
		{
			IWelririxEvent missing = New<IWelririxEvent>("Welririx.Core.WelririxEvent");
			// No event row has the key int.MaxValue, so the handler's parent does not exist and
			// Add must fail.
			missing.EventKey = int.MaxValue;
			IEventHandler handler = New<IEventHandler>("Welririx.Core.EventHandler");
			handler.Event = missing;
			handler.HandlerDisplayName = "Orphan";
			Assert.True(handler.Add().HasFailed);
		}

		[Fact]
		public void HandlersAreFoundByTheirEventsMonikerAndName()
		{
			string component = Unique("Permit");
			IWelririxEvent evt = AddEvent("CDR.Building", component, "OnSave");
			IEventHandler wanted = AddHandler(evt, "Wanted");
			AddHandler(evt, "Other");

			IEventHandler found = New<IEventHandler>("Welririx.Core.EventHandler");
			// The lowercase "wanted" finds "Wanted", so the lookup ignores case, and the stored
			// spelling replaces the one given.
			found.HandlerDisplayName = "wanted";
			Assert.True(found.LoadByDisplayName("Welririx.CDR.Building." + component, "OnSave").IsSuccess);
			Assert.Equal(wanted.HandlerKey, found.HandlerKey);
			Assert.Equal("Wanted", found.HandlerDisplayName);
			IEventHandler absent = New<IEventHandler>("Welririx.Core.EventHandler");
			absent.HandlerDisplayName = "Absent";
			Assert.True(absent.LoadByDisplayName("Welririx.CDR.Building." + component, "OnSave").IsNoDataFound);

			// With no display name set, the lookup is still expected to succeed. It yields
			// HandlerKey 1, whose row loads with an empty display name and an event keyed 1 that
			// has no name.
			IEventHandler runner = New<IEventHandler>("Welririx.Core.EventHandler");
			Assert.True(runner.LoadByDisplayName("Welririx.CDR.Building." + component, "OnSave").IsSuccess);
			Assert.Equal(1, runner.HandlerKey);
			Assert.True(runner.LoadByKey().IsSuccess);
			Assert.True(string.IsNullOrEmpty(runner.HandlerDisplayName));
			Assert.Equal(1, runner.Event.EventKey);
			Assert.True(string.IsNullOrEmpty(runner.Event.Name));
		}

		[Fact]
		public void ExtraDllsHoldEachFamilyOnceAndAreRemovedIgnoringCase()
		{
			IEventHandler handler = New<IEventHandler>("Welririx.Core.EventHandler");
			// Worked example: "Water::Billing" yields Water and Billing. Adding Billing again, ""
			// and Sewer appends only Sewer, so duplicates and empty names are skipped. Removing
			// "WATER" then drops Water, because names are compared without regard to case.
			handler.ExtraDLLsToInclude = "Water::Billing";
			handler.AddExtraDll(new[] { "Billing", "", "Sewer" });
			Assert.Equal(new[] { "Water", "Billing", "Sewer" }, handler.GetExtraDllsToInclude());
			handler.RemoveExtraDll(new[] { "WATER" });
			Assert.Equal(new[] { "Billing", "Sewer" }, handler.GetExtraDllsToInclude());
		}

		[Fact]
		public void HandlerCollectionsLoadByFamilyAndByAssembly()
		{
			string family = Unique("Fam");
			IWelririxEvent evt = AddEvent("Core", Unique("Permit"), "OnAdd");
			// Exact lists the family as a whole colon-separated entry. Longer only contains it
			// inside "Simple"+family. Elsewhere lacks it. Upper lists it upper-cased.
			IEventHandler exact = AddHandler(evt, "Exact", h => { h.ExtraDLLsToInclude = "Water:" + family + ":"; h.DllName = "X_" + family + "001.dll"; });
			AddHandler(evt, "Longer", h => { h.ExtraDLLsToInclude = "Simple" + family + ":"; h.DllName = "X_" + family + "002.dll"; });
			AddHandler(evt, "Elsewhere", h => { h.ExtraDLLsToInclude = "Water:"; h.DllName = "X_" + family + "Other.dll"; });
			IEventHandler upper = AddHandler(evt, "Upper", h => { h.ExtraDLLsToInclude = "Sewer:" + family.ToUpper() + ":"; h.DllName = "X_" + family.ToUpper() + "003.dll"; });

			IEventHandlerCollection byFamily = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
			Assert.True(byFamily.LoadHandlersForAgencyProductFamily(family).IsSuccess);
			// Loading by family is expected to return Exact and Upper: the entry must match whole,
			// but case is ignored.
			Assert.Equal(new[] { exact.HandlerKey, upper.HandlerKey }, byFamily.Cast<IEventHandler>().Select(h => h.HandlerKey));

			IEventHandlerCollection all = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
			string names;
			// The family appears twice and a blank entry is added. Each handler is expected only
			// once, with each name in the out string followed by a newline.
			Assert.True(all.LoadHandlersForAllAgencyProducts(new ArrayList { family, "Simple" + family, family, " " }, out names).IsSuccess);
			Assert.Equal(new[] { "Exact", "Upper", "Longer" }, all.Cast<IEventHandler>().Select(h => h.HandlerDisplayName));
			Assert.Equal("Exact\nUpper\nLonger\n", names);

			IEventHandlerCollection sameDll = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
			// The requested name has no digits before ".dll". Exact (001), Longer (002) and Upper
			// (upper-case, 003) are expected to match, while Elsewhere, whose name ends in
			// "Other", is not.
			Assert.True(sameDll.LoadSameDllHandlers("X_" + family + ".dll").IsSuccess);
			Assert.Equal(new[] { "Exact", "Longer", "Upper" }, sameDll.Cast<IEventHandler>().Select(h => h.HandlerDisplayName));
		}

		[Fact]
		public void HandlerDisplayAddsLoadsUpdatesAndDeletes()
		{
			IEventHandlerDisplay display = New<IEventHandlerDisplay>("Welririx.Core.EventHandlerDisplay");
			display.Type = Unique("Welririx.Core.Permit");
			display.MethodName = "OnAdd";
			display.ExceptionSpecifier = "none";
			display.Show = true;
			Assert.True(display.Add().IsSuccess);

			IEventHandlerDisplay loaded = New<IEventHandlerDisplay>("Welririx.Core.EventHandlerDisplay");
			// Loading by key is expected to bring back the stored Show and MethodName.
			loaded.EventHandlerDisplayKey = display.EventHandlerDisplayKey;
			Assert.True(loaded.Show);
			Assert.Equal("OnAdd", loaded.MethodName);
			loaded.Show = false;
			Assert.True(loaded.Update().IsSuccess);

			IEventHandlerDisplay byID = New<IEventHandlerDisplay>("Welririx.Core.EventHandlerDisplay");
			// A display is also found by its ID, the combination of Type, MethodName and
			// ExceptionSpecifier.
			byID.Type = display.Type;
			byID.MethodName = "OnAdd";
			byID.ExceptionSpecifier = "none";
			Assert.True(byID.LoadByID().IsSuccess);
			Assert.False(byID.Show);
			Assert.True(byID.Delete().IsSuccess);
			// Deleting through byID removes the row that loaded was read from, so reloading it by
			// key reports no data.
			Assert.True(loaded.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void TranslationsAreFoundByTypeTextAndLanguage()
		{
			string type = Unique("Welririx.Core.Permit.");
			ILanguageTranslation translation = New<ILanguageTranslation>("Welririx.Core.LanguageTranslation");
			translation.FullQualType = type;
			translation.EnglishText = "Street";
			translation.Language = CorrespondenceLanguage.Spanish;
			translation.TranslatedText = "Calle";
			Assert.True(translation.Add().IsSuccess);

			string text;
			Assert.True(translation.GetTranslatedText(type, "Street", (int)CorrespondenceLanguage.Spanish, out text).IsSuccess);
			Assert.Equal("Calle", text);
			// No French row exists, so the text is expected to come back empty; the result itself
			// is not checked.
			translation.GetTranslatedText(type, "Street", (int)CorrespondenceLanguage.French, out text);
			Assert.Equal("", text);

			ILanguageTranslationCollection translations = New<ILanguageTranslationCollection>("Welririx.Core.LanguageTranslationCollection");
			ILanguageTranslationCollection found;
			// An empty type or a null English text is expected to make the collection lookup fail.
			Assert.True(translations.GetTranslations("", "Street", out found).HasFailed);
			Assert.True(translations.GetTranslations(type, null, out found).HasFailed);
		}

		public class Parcel
		{
			public string Street { get; set; }
		}

		[Fact]
		public void TheTranslationServiceLooksUpTheMembersMonikerAndCachesIt()
		{
			string street = Unique("Main");
			ILanguageTranslation translation = New<ILanguageTranslation>("Welririx.Core.LanguageTranslation");
			// typeof(Parcel).Namespace omits the enclosing EventTests class, so the stored type is
			// the namespace followed by ".Parcel.Street", which is the member path the service
			// builds from the lambda.
			translation.FullQualType = typeof(Parcel).Namespace + ".Parcel.Street";
			translation.EnglishText = street;
			translation.Language = CorrespondenceLanguage.French;
			translation.TranslatedText = "Rue";
			Assert.True(translation.Add().IsSuccess);

			LanguageTranslationService service = new LanguageTranslationService();
			Parcel parcel = new Parcel { Street = street };
			Assert.Equal("Rue", service.GetTranslatedText(parcel, p => p.Street, (int)CorrespondenceLanguage.French));
			// After the row is deleted, the same service still answers "Rue" from its cache, while
			// a new service reads the database and gets "".
			Assert.True(translation.Delete().IsSuccess);
			Assert.Equal("Rue", service.GetTranslatedText(parcel, p => p.Street, (int)CorrespondenceLanguage.French));
			Assert.Equal("", new LanguageTranslationService().GetTranslatedText(parcel, p => p.Street, (int)CorrespondenceLanguage.French));
		}

		[Fact]
		public void VersionedMetadataDatabasesAreListed()
		{
			string name = Unique("metadata_h");
			CDBProvider provider = ((IReadOnlyComponent)UserSecurityService.CurrentUser).GetProvider();
			System.Data.DataSet unused;
			// The created database is expected in the returned list, and "welririx" is expected to
			// be absent from it.
			Assert.True(DataServices.ExecSQL(provider, "create database " + name, null, out unused).IsSuccess);
			try
			{
				ArrayList names;
				Assert.True(WelririxEvent.GetDataBaseNames(provider, out names).IsSuccess);
				Assert.Contains(name, names.Cast<string>());
				Assert.DoesNotContain("welririx", names.Cast<string>());
			}
			finally
			{
				// Runs even when an assertion fails, so the database does not outlive the test.
				DataServices.ExecSQL(provider, "drop database " + name, null, out unused);
			}
		}
	}
}

/*
 * Declares the contracts for events, the handlers attached to them with their source code and
 * assembly details, the display settings for handler methods, and stored text translations. An
 * event reaches its handlers through AssociatedEvents, and each handler holds its event, so the
 * two interfaces refer to each other. The handler collection adds transaction calls and loads and
 * rebuilds handlers by agency product family. Translations can be looked up one at a time or as a
 * collection. Two further namespaces declare collection contracts for other product families.
 */
namespace Welririx.Core
{
	using System.Collections;
	using Welririx.Core.Business;

	// The interfaces of events, their formula handlers, handler display and language translations:
	// each Base interface holds the generated properties, the one beside it what the class adds.

	public interface IWelririxEventBase : IComponent
	{
		/// <summary>
		/// This property is read-only and typed as the handler collection, so callers can read an
		/// event's handlers through it but cannot replace the collection.
		/// </summary>
		IEventHandlerCollection AssociatedEvents { get; }
		string BusinessObjectName { get; set; }
		string DefaultComment { get; set; }
		string DefaultDllName { get; set; }
		string DefaultMethodPrefix { get; set; }
		string DefaultNamespace { get; set; }
		int EventKey { get; set; }
		string MethodSignature { get; set; }
		string Name { get; set; }
		string PageName { get; set; }
		string ProductFamilyName { get; set; }
	}

	public interface IWelririxEvent : IWelririxEventBase
	{
	}

	public interface IWelririxEventCollectionBase : IComponentCollection
	{
		int EventKey { get; set; }
	}

	public interface IWelririxEventCollection : IWelririxEventCollectionBase
	{
	}

	public interface IEventHandlerBase : IComponent
	{
		bool Active { get; set; }
		string ActualNamespace { get; set; }
		string Comments { get; set; }
		string DllName { get; set; }
		string DllVersion { get; set; }
		IWelririxEvent Event { get; set; }
		int ExecOrder { get; set; }
		/// <summary>
		/// The extra assemblies are held in a single string here, while the methods on
		/// IEventHandler add, remove and return them as string arrays.
		/// </summary>
		string ExtraDLLsToInclude { get; set; }
		string HandlerClassName { get; set; }
		string HandlerDisplayName { get; set; }
		int HandlerKey { get; set; }
		string MethodName { get; set; }
		string SourceCode { get; set; }
	}

	public interface IEventHandler : IEventHandlerBase
	{
		Result LoadByDisplayName(string moniker, string name);
		void AddExtraDll(string[] extraDlls);
		void RemoveExtraDll(string[] extraDlls);
		string[] GetExtraDllsToInclude();
	}

	public interface IEventHandlerCollectionBase : IComponentCollection
	{
		/// <summary>
		/// Here Event is an int, unlike the IWelririxEvent object that a handler's Event property
		/// holds.
		/// </summary>
		int Event { get; set; }
		int HandlerKey { get; set; }
	}

	public interface IEventHandlerCollection : IEventHandlerCollectionBase
	{
		Result BeginTransaction();
		Result CommitTransaction();
		Result RollBackTransaction();
		void SetClean();
		Result LoadHandlersForAgencyProductFamily(string sAgencyProdFamily);
		/// <summary>
		/// Both calls return their detail in a single out string: every rebuild error from the
		/// first, every handler name from the second. The product list comes in as a non-generic
		/// ArrayList.
		/// </summary>
		Result RebuildFormulasForAgencyProductFamily(out string sAllErrors);
		Result LoadHandlersForAllAgencyProducts(ArrayList aAllAgencyProducts, out string sAllHandlerNames);
		Result LoadSameDllHandlers(string dllBaseName);
	}

	public interface IEventHandlerDisplayBase : IComponent
	{
		int EventHandlerDisplayKey { get; set; }
		string ExceptionSpecifier { get; set; }
		string MethodName { get; set; }
		bool Show { get; set; }
		string Type { get; set; }
	}

	public interface IEventHandlerDisplay : IEventHandlerDisplayBase
	{
	}

	public interface IEventHandlerDisplayCollectionBase : IComponentCollection
	{
		int EventHandlerDisplayKey { get; set; }
	}

	public interface IEventHandlerDisplayCollection : IEventHandlerDisplayCollectionBase
	{
	}

	public interface ILanguageTranslationBase : IComponent
	{
		string EnglishText { get; set; }
		string FullQualType { get; set; }
		CorrespondenceLanguage Language { get; set; }
		string TranslatedText { get; set; }
		int TranslationKey { get; set; }
	}

	public interface ILanguageTranslation : ILanguageTranslationBase
	{
		/// <summary>
		/// The language comes in as an int here, while the Language property uses
		/// CorrespondenceLanguage, whose values run from 0 to 3.
		/// </summary>
		Result GetTranslatedText(string fullQualType, string engText, int language, out string transText);
	}

	public interface ILanguageTranslationCollectionBase : IComponentCollection
	{
		int TranslationKey { get; set; }
	}

	public interface ILanguageTranslationCollection : ILanguageTranslationCollectionBase
	{
		Result GetTranslations(string fullQualType, string engText, out ILanguageTranslationCollection ltColl);
		Result GetTranslations(string fullQualType, string engText, int language, out ILanguageTranslationCollection ltColl);
	}

	public interface ILanguageTranslationService
	{
		/// <summary>
		/// The source text comes as an expression over the object rather than as a string, so an
		/// implementation can read both the member it names and that member's value.
		/// </summary>
		string GetTranslatedText<T>(T obj, System.Linq.Expressions.Expression<System.Func<T, string>> originalText, int language);
	}

	/// <summary>The languages that text is translated into; 0 is none.</summary>
	public enum CorrespondenceLanguage
	{
		None = 0,
		English = 1,
		Spanish = 2,
		French = 3
	}
}

namespace Welririx.CRM
{
	// The detail pages of the CRM product family, which is not part of Core: only the
	// property that EventHandlerBase sets on the collection it creates.
	public interface IDetailPageCollectionBase : Welririx.Core.Business.IComponentCollection
	{
		int EventHandler { get; set; }
	}

	public interface IDetailPageCollection : IDetailPageCollectionBase
	{
	}
}

namespace Welririx.MeterManagement.Water
{
	// The reading review setups of the water meter family, which is not part of Core: only the
	// property that EventHandlerBase sets on the collection it creates.
	public interface IReadingReviewSetupCollectionBase : Welririx.Core.Business.IComponentCollection
	{
		int UponAdditionalReadApproval { get; set; }
	}

	public interface IReadingReviewSetupCollection : IReadingReviewSetupCollectionBase
	{
	}
}

// The code generators' namespaces that EventCode imports. Nothing here is called yet.
namespace Welririx.Metadata.CS
{
	/// <summary>
	/// The compiler knows a namespace only once some type is declared in it, so this empty class is
	/// what lets a using directive name the namespace. Being static and internal, it cannot be
	/// instantiated or reached from outside the assembly.
	/// </summary>
	internal static class NamespaceMarker { }
}

namespace Welririx.Metadata.VB
{
	/// <summary>
	/// This does the same for the VB namespace, and repeats the class name above. That is allowed
	/// because each class sits in a different namespace, which applies to every marker below too.
	/// </summary>
	internal static class NamespaceMarker { }
}

// Namespaces that the generated components import and that hold nothing they call yet.
namespace Welririx.Core.Utility { internal static class NamespaceMarker { } }
namespace Welririx.Core.Common { internal static class NamespaceMarker { } }
namespace Welririx.Core.Serialization { internal static class NamespaceMarker { } }
namespace Welririx.Core.Message { internal static class NamespaceMarker { } }
namespace Welririx.Core.Finalizer { internal static class NamespaceMarker { } }
namespace Welririx.Core.Exceptions { internal static class NamespaceMarker { } }
namespace Welririx.Core.DataProviders { internal static class NamespaceMarker { } }
namespace Welririx.Core.Business.Query { internal static class NamespaceMarker { } }
namespace Welririx.Core.Data.Paging { internal static class NamespaceMarker { } }
namespace Welririx.Core.Data.Collections { internal static class NamespaceMarker { } }
namespace Welririx.Logging { internal static class NamespaceMarker { } }
namespace Welririx.Core.Transactions { internal static class NamespaceMarker { } }
namespace Welririx.Core.Queries { internal static class NamespaceMarker { } }
namespace Welririx.Core.MetaData { internal static class NamespaceMarker { } }
namespace Welririx.MetaData.Validation { internal static class NamespaceMarker { } }
namespace Welririx.MetaDataSettings.Generation { internal static class NamespaceMarker { } }
namespace Welririx.MetaDataSettings.Templates { internal static class NamespaceMarker { } }
namespace Welririx.Collections { internal static class NamespaceMarker { } }
namespace Welririx.Systems.CodeDom { internal static class NamespaceMarker { } }

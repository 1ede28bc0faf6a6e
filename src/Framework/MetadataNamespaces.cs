// The code generators' namespaces that EventCode imports. Nothing here is called yet.
namespace Welririx.Metadata.CS
{
	internal static class NamespaceMarker { }
}

namespace Welririx.Metadata.VB
{
	internal static class NamespaceMarker { }
}

// Stand-in for the host program's namespaces that add-in files import without using any of their types, written from the add-in's using directives.
// A namespace exists only through a type, so each holds one internal, unused marker.

namespace BrariVan.Core.BOM.NameValue
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Core.BOM.Filters
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Core.BOM.Filters.Evaluators
{
    internal static class NamespaceMarker
    {
    }
}

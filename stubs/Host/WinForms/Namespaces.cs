// Stand-in for the host program's WinForms namespaces that the add-in imports (using directives) without naming any of their types.
namespace BrariVan.Application.Framework.WinForms.Support
{
    /// Makes the namespace exist for the add-in's using directive.
    public static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Support.DataAccess
{
    /// Makes the namespace exist for the add-in's using directive.
    public static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.EditorPanels
{
    /// Makes the namespace exist for the add-in's using directive.
    public static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.ViewManagement
{
    /// Makes the namespace exist for the add-in's using directive.
    public static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Utility
{
    /// Makes the namespace exist for the add-in's using directive.
    public static class NamespaceAnchor
    {
    }
}

// Stands in for DevExpress: the project's own small replacement, not the vendor's code.
// Namespaces the code only imports with `using`: one internal placeholder each, so that the namespace exists.
namespace DevExpress.Data
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraTreeList
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    internal static class NamespacePlaceholder
    {
    }
}

// Namespaces do framework importados pelas transações sem que nenhum tipo deles seja usado.
namespace Zallavel.Software.Framework.Windows.Classes.Classes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.BindingManagerApplication
{
    internal static class NamespaceMarker
    {
    }
}

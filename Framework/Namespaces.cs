// Namespaces do framework importados pelas transações sem que nenhum tipo deles seja usado.
namespace Zallavel.Software.Framework.Windows.Classes.Classes
{
    /// <summary>
    /// Holds no members; it gives this namespace a type, so the namespace exists in the compiled
    /// assembly and using directives that name it resolve.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.BindingManagerApplication
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Common.BaseClasses.Exceptions.BaseExceptions
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Common.BaseClasses.DataAccess.BaseParams
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Common.BaseClasses.DataAccess.ViewComponents
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.DataAccess.Interfaces
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.UserControls
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.UserControls.EncodingFileViewer
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.Util
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.Uteis
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.Modelos
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.Security
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.BaseClasses.Security
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.BaseClasses.Controls
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.Layout
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Windows.Classes.Configuration
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.Classes.DataMining
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Zallavel.Software.Framework.BaseClasses.ArtAcessLayer
{
    /// <summary>
    /// Empty marker for this namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

// Stand-in for DevExpress: namespaces that the program imports without using a type from them.
// A namespace is only seen by other assemblies when it holds a type, so each holds an internal one.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTab.Buttons
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Menu
{
    internal static class NamespaceMarker
    {
    }
}

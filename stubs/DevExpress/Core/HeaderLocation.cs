// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Side of a DXTabControl its tab headers stand on.</summary>
    public enum HeaderLocation
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }
}

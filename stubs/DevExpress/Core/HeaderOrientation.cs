// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Direction of the text of tab headers.</summary>
    public enum HeaderOrientation
    {
        Default,
        Horizontal,
        Vertical
    }
}

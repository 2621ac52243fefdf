// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>When a grid cell's editor opens.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseDownFocused,
        MouseUp,
        MouseUpFocused
    }
}

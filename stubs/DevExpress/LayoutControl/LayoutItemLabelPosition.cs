// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>Where a LayoutItem's label stands.</summary>
    public enum LayoutItemLabelPosition
    {
        Left,
        Top
    }
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>How a LayoutGroup is drawn.</summary>
    public enum LayoutGroupView
    {
        Group,
        GroupBox,
        Tabs
    }
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>When the search panel is shown.</summary>
    public enum ShowSearchPanelMode
    {
        Default,
        Always,
        Never
    }
}

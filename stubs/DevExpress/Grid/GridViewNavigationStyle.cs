// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What the keyboard moves: rows or cells.</summary>
    public enum GridViewNavigationStyle
    {
        None,
        Row,
        Cell
    }
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What the grid selects.</summary>
    public enum MultiSelectMode
    {
        None,
        Row,
        MultipleRow,
        Cell
    }
}

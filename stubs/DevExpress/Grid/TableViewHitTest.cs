// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What part of a TableView a point lies over.</summary>
    public enum TableViewHitTest
    {
        None,
        DataArea,
        Row,
        RowCell,
        ColumnHeader
    }
}

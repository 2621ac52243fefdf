// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The menu of a cell: also the row it is opened on.</summary>
    public class GridCellMenuInfo : GridMenuInfo
    {
        public GridCellMenuInfo(GridColumn column, RowData row) : base(GridMenuType.RowCell, column)
        {
            Row = row;
        }

        public RowData Row { get; }
    }
}

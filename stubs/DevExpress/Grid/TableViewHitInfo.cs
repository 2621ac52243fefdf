// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Where a mouse event hit a TableView: the row handle, the column and the part (HitTest).</summary>
    public class TableViewHitInfo
    {
        public TableViewHitInfo(int rowHandle, GridColumn column, TableViewHitTest hitTest)
        {
            RowHandle = rowHandle;
            Column = column;
            HitTest = hitTest;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public TableViewHitTest HitTest { get; }

        public bool InRow
        {
            get { return RowHandle >= 0; }
        }

        public bool InRowCell
        {
            get { return HitTest == TableViewHitTest.RowCell; }
        }
    }
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A new value of a cell to check; a handler sets IsValid off (with ErrorContent) to refuse it.</summary>
    public class GridCellValidationEventArgs : EventArgs
    {
        public GridCellValidationEventArgs(GridColumn column, object row, int rowHandle, object cellValue, object value)
        {
            Column = column;
            Row = row;
            RowHandle = rowHandle;
            CellValue = cellValue;
            Value = value;
            IsValid = true;
        }

        public GridColumn Column { get; }

        public object Row { get; }

        public int RowHandle { get; }

        public object CellValue { get; }

        public object Value { get; }

        public bool IsValid { get; set; }

        public object ErrorContent { get; set; }
    }

    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A cell whose value was changed in the grid.</summary>
    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(RoutedEvent routedEvent, object source, object row, int rowHandle, GridColumn column, object value, object oldValue) : base(routedEvent, source)
        {
            Row = row;
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            OldValue = oldValue;
        }

        public object Row { get; }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }

        public object OldValue { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

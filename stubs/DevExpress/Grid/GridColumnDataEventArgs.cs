// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column in one row of the source.</summary>
    public class GridColumnDataEventArgs : EventArgs
    {
        public GridColumnDataEventArgs(GridColumn column, int listSourceRowIndex, bool isGetData, object value)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            IsGetData = isGetData;
            IsSetData = !isGetData;
            Value = value;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public bool IsGetData { get; }

        public bool IsSetData { get; }

        public object Value { get; set; }
    }

    public delegate void GridColumnDataEventHandler(object sender, GridColumnDataEventArgs e);
}

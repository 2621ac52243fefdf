// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row of the grid: its handle and its item.</summary>
    public class RowData
    {
        public RowData(int rowHandle, object row)
        {
            RowHandle = new RowHandle(rowHandle);
            Row = row;
        }

        public RowHandle RowHandle { get; }

        public object Row { get; }
    }
}

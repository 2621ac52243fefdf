// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The current column before and after a change.</summary>
    public class CurrentColumnChangedEventArgs : RoutedEventArgs
    {
        public CurrentColumnChangedEventArgs(RoutedEvent routedEvent, object source, GridColumn oldColumn, GridColumn newColumn) : base(routedEvent, source)
        {
            OldColumn = oldColumn;
            NewColumn = newColumn;
        }

        public GridColumn OldColumn { get; }

        public GridColumn NewColumn { get; }
    }

    public delegate void CurrentColumnChangedEventHandler(object sender, CurrentColumnChangedEventArgs e);
}

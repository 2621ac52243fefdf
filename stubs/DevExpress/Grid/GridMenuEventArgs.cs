// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A grid menu about to open: its kind, the column it is for and its items.</summary>
    public class GridMenuEventArgs : RoutedEventArgs
    {
        public GridMenuEventArgs(RoutedEvent routedEvent, object source, GridMenuInfo menuInfo, GridColumn column, System.Collections.Generic.IList<object> customizations) : base(routedEvent, source)
        {
            MenuInfo = menuInfo;
            Column = column;
            Customizations = customizations;
        }

        public GridMenuInfo MenuInfo { get; }

        public GridMenuType MenuType
        {
            get { return MenuInfo.MenuType; }
        }

        public GridColumn Column { get; }

        public System.Collections.Generic.IList<object> Customizations { get; }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
}

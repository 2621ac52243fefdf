// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a grid menu is opened for: its kind and the column.</summary>
    public class GridMenuInfo
    {
        public GridMenuInfo(GridMenuType menuType, GridColumn column)
        {
            MenuType = menuType;
            Column = column;
        }

        public GridMenuType MenuType { get; }

        public GridColumn Column { get; }
    }
}

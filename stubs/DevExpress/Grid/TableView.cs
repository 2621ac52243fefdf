// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The table layout of a GridControl: the visible columns in their order, and the rows.</summary>
    public class TableView : Control
    {
        /// <summary>The grid this view shows; set when the view is given to GridControl.View.</summary>
        public GridControl DataControl { get; internal set; }

        /// <summary>Columns shown, ordered by VisibleIndex (columns without one keep their order, after the others).</summary>
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                if (DataControl == null)
                    return new List<GridColumn>();
                return DataControl.Columns.Where(c => c.Visible)
                                  .Select((c, i) => new { c, i })
                                  .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex)
                                  .ThenBy(x => x.i)
                                  .Select(x => x.c)
                                  .ToList();
            }
        }
    }
}

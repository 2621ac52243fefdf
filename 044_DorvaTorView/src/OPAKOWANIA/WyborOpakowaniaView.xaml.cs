/*
 * Code-behind for the packaging picker. Each new grid source fits its columns, preselects the
 * first item (null for an empty list) and focuses the table. Pressing Enter calls ZapiszExecute
 * only when CanZapiszExecute allows it.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.OPAKOWANIA
{
    public partial class WyborOpakowaniaView : UserControl
    {
        public WyborOpakowaniaView()
        {
            InitializeComponent();
        }

        private void DgWyborOpakowania_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            DgWyborOpakowaniaTableView.BestFitColumns();

            // DataContext must be a WyborOpakowaniaViewModel; any other type makes this cast
            // throw.
            WyborOpakowaniaViewModel dc = (WyborOpakowaniaViewModel)DataContext;
            dc.WybraneOpakowanie = dc.DostepneOpakowania.FirstOrDefault();

            DgWyborOpakowaniaTableView.Focus();
        }

        private void DgWyborOpakowania_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                WyborOpakowaniaViewModel dc = (WyborOpakowaniaViewModel)DataContext;
                if (dc.CanZapiszExecute(null))
                {
                    dc.ZapiszExecute(null);
                }
            }
        }
    }
}

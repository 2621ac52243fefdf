/*
 * Grid of saved labels that resizes every column to fit its content each time a new items source
 * is assigned.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.HISTORIA.VIEW
{
    public partial class ZapisaneEtykietyView : UserControl
    {
        public ZapisaneEtykietyView()
        {
            InitializeComponent();
        }

        private void DgZapisaneEtykiety_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView) DgZapisaneEtykiety.View).BestFitColumns();
        }
    }
}

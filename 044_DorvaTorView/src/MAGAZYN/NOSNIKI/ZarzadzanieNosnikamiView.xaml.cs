/*
 * Code-behind for the carrier grid. It resizes the columns to fit whenever a new item source is
 * bound, and fills an unbound column with row numbers through GridControllHelpers.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// Interaction logic for ZarzadzanieNosnikamiView.xaml
    /// </summary>
    public partial class ZarzadzanieNosnikamiView : UserControl
    {
        public ZarzadzanieNosnikamiView()
        {
            InitializeComponent();
        }

        private void DgNosniki_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgNosniki);
        }

        private void DgNosniki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgNosniki, e);
        }
    }
}

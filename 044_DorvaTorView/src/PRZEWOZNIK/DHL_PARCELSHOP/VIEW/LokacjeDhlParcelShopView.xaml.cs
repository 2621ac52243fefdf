/*
 * Code-behind for the locations grid view: once the XAML components are built, each unbound-column
 * data request from the grid is forwarded, together with the grid, to the shared
 * OdswiezLiczbePorzadkowa helper.
 */
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for LokacjeDhlParcelShopView.xaml
    /// </summary>
    public partial class LokacjeDhlParcelShopView : UserControl
    {
        /// <summary>
        /// Konstruktor klasy LokacjeDhlParcelShopView.
        /// </summary>
        public LokacjeDhlParcelShopView()
        {
            // InitializeComponent must run first so the named grid field used by the handler below
            // is assigned.
            this.InitializeComponent();
        }

        private void DgLokacjeDhlParcelShop_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            COMMON.HELPERS.GridControllHelpers.OdswiezLiczbePorzadkowa(
                dgPodpaczki: this.dgLokacjeDhlParcelShop,
                e: e);
        }
    }
}

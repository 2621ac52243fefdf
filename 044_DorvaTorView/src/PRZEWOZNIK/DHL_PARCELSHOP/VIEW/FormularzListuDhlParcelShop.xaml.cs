/*
 * Code-behind for the DHL ParcelShop shipment form; it only loads the XAML and fills the grid's
 * unbound column through a shared helper.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW
{
    public partial class FormularzListuDhlParcelShopView : UserControl
    {
        public FormularzListuDhlParcelShopView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the grid for each unbound cell; the value comes from
        /// GridControllHelpers.OdswiezLiczbePorzadkowa.
        /// </summary>
        private void DgDhlParcelShopPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgDhlParcelShopPodpaczki, e);
        }
    }
}

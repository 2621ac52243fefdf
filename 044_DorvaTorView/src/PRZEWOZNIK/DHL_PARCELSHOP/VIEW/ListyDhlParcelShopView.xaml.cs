using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW
{
    using System.Windows;
    using System.Windows.Controls;
    using COMMON.HELPERS;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// Interaction logic for ListyDhlParcelShopView.xaml
    /// </summary>
    public partial class ListyDhlParcelShopView : UserControl
    {
        /// <summary>
        /// Konstanta zawierająca ścieżkę pliku z layoutem.
        /// </summary>
        private const string LAYOUT = "dgListyDhlParcelShop.xml";

        /// <summary>
        /// Kontuktor klasy ListyDhlParcelShopView.
        /// </summary>
        public ListyDhlParcelShopView()
        {
            this.InitializeComponent();
            // The layout file is restored only after InitializeComponent, because the grid and its
            // columns exist only once the XAML is loaded.
            GridControllHelpers.RestoreLayout(
                grid: this.dgListyDhlParcelShop,
                layoutFileName: LAYOUT);
        }

        /// <summary>
        /// Kontuktor klasy ListyDhlParcelShopView.
        /// </summary>
        public ListyDhlParcelShopView(VIEWMODEL.ListyDhlParcelShopViewModel vm)
        {
            this.InitializeComponent();
            // The DataContext is set before the layout is restored, so the grid is already bound
            // when the saved layout is applied.
            this.DataContext = vm;
            GridControllHelpers.RestoreLayout(
                grid: this.dgListyDhlParcelShop,
                layoutFileName: LAYOUT);
        }

        /// <summary>
        /// Zdarzenie na kliknięcie przycisku zapisującego layout grida, zapisuje layout grida do pliku
        /// </summary>
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // This writes the current grid layout to the same file that both constructors read, so
            // the saved layout is picked up the next time the view is created.
            GridControllHelpers.SaveLayout(this.dgListyDhlParcelShop, LAYOUT);
        }

        /// <summary>
        /// Zdarzenie na zmianę aktualnej kolumny grida
        /// </summary>
        private void DgListyDhlParcelShop_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            // This passes the table view so the helper can handle the checkbox column when the
            // current column changes.
            GridControllHelpers.ZaznaczalnyCheckbox(
                gridTableView: this.dgListyDhlParcelShopTableView,
                e: e);
        }

        /// <summary>
        /// This fills the unbound column of the grid. The helper computes the ordinal numbers,
        /// which follow the grid's current row order.
        /// </summary>
        private void DgListyDhlParcelShop_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(
                dgPodpaczki: this.dgListyDhlParcelShop,
                e: e);
        }
    }
}

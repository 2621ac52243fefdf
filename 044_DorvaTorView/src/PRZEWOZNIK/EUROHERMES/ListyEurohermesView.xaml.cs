/*
 * Shows the view model's Eurohermes lists in a DevExpress grid, restoring a saved column layout
 * when built and saving it on a button click. Grid events are passed to shared GridControllHelpers
 * methods, and a sort clears every row's selection.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public partial class ListyEurohermesView : UserControl
    {
        private ListyEurohermesViewModel _vm;
        private const string LAYOUT = "dgEurohermesListy.xml";

        public ListyEurohermesView(ListyEurohermesViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;
            // This must run after InitializeComponent, because the DgEurohermesListy field is only
            // set once the XAML is loaded.
            GridControllHelpers.RestoreLayout(DgEurohermesListy, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgEurohermesListy, LAYOUT);
        }

        private void DgEurohermesListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgEurohermesListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void DgEurohermesListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // Clears the select-all flag and each displayed row's Zaznaczony flag, so no row stays
            // selected after the order changes.
            CzyZaznaczoneWszystkie = false;
            foreach (ListEurohermes z in _vm.WyswietloneListy)
            {
                z.Zaznaczony = false;
            }
        }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Passes the grid and the current CzyZaznaczoneWszystkie value to ZaznaczWidoczne.
            GridControllHelpers.ZaznaczWidoczne(DgEurohermesListy, CzyZaznaczoneWszystkie);
        }

        private void DgEurohermesListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // The helper supplies the unbound column's value for each row it is asked about.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgEurohermesListy, e);
        }
    }
}

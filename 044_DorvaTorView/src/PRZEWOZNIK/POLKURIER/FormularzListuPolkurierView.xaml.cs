/*
 * Code-behind for the Polkurier shipping label form, which controls the width of three layout
 * columns so that either the sender or the recipient panel is visible next to the services panel.
 * The constructor sets the starting layout, and the Loaded handler passes the form controls and
 * the view model's displayed label to the base class's PrzypiszPolaFormularza and then calls
 * PrzypiszSkroty. The package grid gets its unbound column values from a shared grid helper.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Logika interakcji dla klasy FormularzListuPolkurierView.xaml
    /// </summary>
    public partial class FormularzListuPolkurierView : FormularzListuViewBase
    {
        public FormularzListuPolkurierView()
        {
            InitializeComponent();
            // The sender column starts at zero pixels, so it is hidden. TbNadawca_OnClick treats
            // the Pixel unit type as the hidden state.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);
            TbNadawca.IsChecked = false;
            Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if DataContext is anything other than
            // FormularzListuPolkurierViewModel.
            var viewModel = (FormularzListuPolkurierViewModel)DataContext;
            TxtKodOpakowania.Focus();
            
            PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiPolkurierTableView, TxtNadawcaNazwaFirmy, TxtOdbiorcaNazwaFirmy, CbTypPrzesylki, TxtKomunikat, viewModel.WyswietlonyList);
            PrzypiszSkroty();
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Only one of the sender and recipient columns is visible at a time. Each toggle gives
            // one of them 4 star and the other 0 pixels, and sets the button's checked state to
            // match.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(4, GridUnitType.Star);
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
                TbNadawca.IsChecked = true;
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
                TbNadawca.IsChecked = false;
            }
        }

        private void DgPaczkiPolkurier_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Called for each unbound cell the grid requests, so the values come from the helper
            // rather than from PaczkaPolkurier.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiPolkurier, e);
        }
    }
}

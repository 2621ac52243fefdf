/*
 * Code-behind of the DHL24 shipment form view. It sets the initial column layout with the sender
 * column hidden and lets a toggle button show or hide that column. Once loaded, it focuses the
 * package code field and registers key fields and shortcuts with the base form view. It also
 * supplies row ordinal numbers to the package grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuDhl24View.xaml
    /// </summary>
    public partial class FormularzListuDhl24View : FormularzListuViewBase
    {
        public FormularzListuDhl24View()
        {
            InitializeComponent();

            // A width of 0 pixels hides the sender column, while recipient and services share the
            // remaining width in a 3:4 ratio.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);

            this.Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded rather than in the constructor, so the controls are already in the
            // loaded tree when focused and registered.
            TxtKodOpakowania.Focus();
            base.PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiDhlTableView, TxtNazwaNadawcy, TxtOdbiorcaNazwa, TxtNumerReferencyjny);
            PrzypiszSkroty();
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // The Pixel unit serves as the hidden marker: a pixel width is widened to 2*, and any
            // star width is collapsed back to 0 pixels.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        private void DgPaczkiDhl_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Fills the unbound ordinal column through the shared grid helper.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiDhl, e);
        }
    }
}

/*
 * Code-behind for the GLS shipment form view, built on FormularzListuViewBase. The constructor
 * hides the sender column and splits the remaining width between recipient and services. On load
 * it focuses the package-code box, passes the key controls to the base through
 * PrzypiszPolaFormularza, and then assigns shortcuts.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuGlsView.xaml
    /// </summary>
    public partial class FormularzListuGlsView : FormularzListuViewBase
    {
        public FormularzListuGlsView()
        {
            InitializeComponent();

            // The sender column starts hidden at zero pixels. TbNadawca_OnClick checks for the
            // Pixel unit to tell whether the column is hidden or shown.
            this.ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            this.ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            this.ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);

            this.Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            this.TxtKodOpakowania.Focus();
            PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiGlsTableView,  TxtNazwaNadawcy, TxtNazwaOdbiorcy, TxtNumerReferencyjny);
            PrzypiszSkroty();
        }


        private void DgPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // A shared helper fills the unbound ordinal-number column for each sub-parcel row.
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgPodpaczki,e);
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Pixel means the column is hidden. Showing it sets 2 stars, so next to recipient (3)
            // and services (4) it takes 2/9 of the star width.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                this.ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                this.ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }
    }
}

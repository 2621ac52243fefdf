/*
 * Code-behind for a grid-based form view. The constructor collapses ColumnNadawca to zero width,
 * and a click handler toggles it open. Once the view has loaded, it passes its grid view, text
 * boxes and the view model's WyswietlonyList to the base class, then calls PrzypiszSkroty.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    /// <summary>
    /// Interaction logic for FormularzListuPostIntView.xaml
    /// </summary>
    public partial class FormularzListuPostIntView : FormularzListuViewBase
    {
        public FormularzListuPostIntView()
        {
            InitializeComponent();

            // ColumnNadawca starts collapsed at zero pixels, and TbNadawca_OnClick reads the Pixel
            // unit type as the collapsed state.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width  = new GridLength(4, GridUnitType.Star);

            Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // The cast expects DataContext to be a FormularzListuPostIntViewModel once Loaded
            // fires, and any other type throws InvalidCastException.
            FormularzListuPostIntViewModel vm = (FormularzListuPostIntViewModel) DataContext;

            PrzypiszPolaFormularza(null, DgListPostIntTowaryTableView,TxtNadawcaNumerReferencyjny,TxtNazwaOdbiorcy,TxtNumerZamowienia, TxtKomunikat, vm.WyswietlonyList );

            PrzypiszSkroty();
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // A Pixel width means collapsed, so the column opens to a 2* share of space, and
            // otherwise it goes back to zero pixels.
            if(ColumnNadawca.Width.GridUnitType== GridUnitType.Pixel)
                ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            else
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
        }

        private void DgListPostIntTowary_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgListPostIntTowary, e);
        }
    }
}

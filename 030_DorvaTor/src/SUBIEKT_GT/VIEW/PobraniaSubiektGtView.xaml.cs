/*
 * Shows two grids bound to a PobraniaSubiektGtViewModel. Their layouts are restored from XML files
 * on construction and written back when the save-layout button is clicked. Changing the selection
 * in the first grid asks the view model to show the related rows, and both grids fill their
 * unbound column through a shared helper.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Interaction logic for PobraniaSubiektGtView.xaml
    /// </summary>
    public partial class PobraniaSubiektGtView : UserControl
    {
        /// <summary>
        /// File names used for both restore and save, so each grid's layout round-trips through the
        /// same file.
        /// </summary>
        private const string LAYOUT_ROZRACHUNKI = "dgRozrachunkiSubiektGt.xml";
        private const string LAYOUT_PRZESYLKI = "dgPrzesylkiRozrachunkuSubiektGt.xml";

        public PobraniaSubiektGtView(PobraniaSubiektGtViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;

            // Runs after InitializeComponent, because the named grids exist only from that point.
            GridControllHelpers.RestoreLayout(dgRozrachunkiSubiektGt, LAYOUT_ROZRACHUNKI);
            GridControllHelpers.RestoreLayout(dgPrzesylkiRozrachunkuSubiektGt, LAYOUT_PRZESYLKI);
        }

        /// <summary>
        /// Assumes DataContext is still the view model given to the constructor, since the cast
        /// would fail otherwise.
        /// </summary>
        private void DgRozrachunkiSubiektGt_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            ((PobraniaSubiektGtViewModel)DataContext).WyswietlPrzesylki();
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgRozrachunkiSubiektGt, LAYOUT_ROZRACHUNKI);
            GridControllHelpers.SaveLayout(dgPrzesylkiRozrachunkuSubiektGt, LAYOUT_PRZESYLKI);
        }

        /// <summary>
        /// Delegates unbound column values to GridControllHelpers.OdswiezLiczbePorzadkowa for this
        /// grid.
        /// </summary>
        private void DgPrzesylkiRozrachunkuSubiektGt_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgPrzesylkiRozrachunkuSubiektGt, e);
        }

        private void DgRozrachunkiSubiektGt_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgRozrachunkiSubiektGt, e);
        }
    }
}

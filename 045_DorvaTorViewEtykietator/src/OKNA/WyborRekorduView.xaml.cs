/*
 * Code-behind for a DevExpress grid that gets its unbound column values from a shared helper and
 * saves or restores the grid's layout as an XML file, named by the view model, in the configured
 * initial directory.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.Etykietator.OKNA
{
    public partial class WyborRekorduView : UserControl
    {
        public WyborRekorduView()
        {
            InitializeComponent();

        }
        private void DgRekordy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgRekordy, e);
        }

        private void BZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            var viewModel = (WyborRekorduViewModel)DataContext;
            // Saving and restoring build the same path, so a layout saved here is the one reloaded
            // the next time the grid's items source changes.
            var lokalizacjaLayoutu = Path.Combine(ParametryEtykietatora.Instance.Ustawienia.KatalogInicjalny, viewModel.NazwaLayoutu);
            DgRekordy.SaveLayoutToXml(lokalizacjaLayoutu);
        }
        private void DgRekordy_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            var viewModel = (WyborRekorduViewModel)DataContext;
            var lokalizacjaLayoutu = Path.Combine(ParametryEtykietatora.Instance.Ustawienia.KatalogInicjalny, viewModel.NazwaLayoutu);
            // When no layout has been saved yet, the restore is skipped and the grid keeps its
            // current layout.
            if (File.Exists(lokalizacjaLayoutu))
            {
                DgRekordy.RestoreLayoutFromXml(lokalizacjaLayoutu);
            }
        }
    }
}

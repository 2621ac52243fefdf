/*
 * Code-behind for the carrier field grid. The constructor passes the grid DgListaPol and the
 * LAYOUT file name to GridControllHelpers.RestoreLayout, a button click passes the same pair to
 * SaveLayout, and unbound column data requests go to OdswiezLiczbePorzadkowa.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.Etykietator.POLA
{
    public partial class PolaPrzewoznikowView : UserControl
    {
        /// <summary>
        /// Restore and save both use this constant, so they work on the same file.
        /// </summary>
        private const string LAYOUT = "DgEtykietaListaPolPrzewoznika.xml";
        public PolaPrzewoznikowView()
        {
            InitializeComponent();
            GridControllHelpers.RestoreLayout(DgListaPol, LAYOUT);
        }

        private void DgListaPol_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgListaPol, e);
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgListaPol, LAYOUT);
        }
    }
}

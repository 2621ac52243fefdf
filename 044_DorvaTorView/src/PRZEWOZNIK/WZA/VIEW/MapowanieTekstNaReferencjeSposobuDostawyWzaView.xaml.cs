/*
 * Code-behind for a XAML user control whose only logic hands each unbound-column data request from
 * the DgMapowania grid to GridControllHelpers.OdswiezLiczbePorzadkowa.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEW
{
    /// <summary>
    /// Interaction logic for MapowanieTekstNaReferencjeSposobuDostawyWzaView.xaml
    /// </summary>
    public partial class MapowanieTekstNaReferencjeSposobuDostawyWzaView : UserControl
    {
        public MapowanieTekstNaReferencjeSposobuDostawyWzaView()
        {
            InitializeComponent();
        }

        private void DgMapowania_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Passes the DgMapowania field rather than casting sender, and forwards the event
            // arguments unchanged.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgMapowania, e);
        }
    }
}

/*
 * Grid of shortened historical records. Its unbound column asks the shared helper for row numbers,
 * so ordinals are filled in as the grid requests them.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Interaction logic for RekordyHistoryczneSkroconeView.xaml
    /// </summary>
    public partial class RekordyHistoryczneSkroconeView : UserControl
    {
        public RekordyHistoryczneSkroconeView()
        {
            InitializeComponent();
        }

        private void DgListaRekordowHistorycznychSkroconych_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgListaRekordowHistorycznychSkroconych, e);
        }
    }
}

/*
 * Code-behind for a user control built from its markup; its only logic passes each unbound column
 * data request from the dgFedExPodpaczki grid to a shared helper.
 */
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW
{
    /// <summary>
    /// Interaction logic for PodpaczkiFedExView.xaml
    /// </summary>
    public partial class PodpaczkiFedExView : UserControl
    {
        public PodpaczkiFedExView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the grid for unbound column values; the grid and the event arguments are
        /// handed on unchanged.
        /// </summary>
        private void DgFedExPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgFedExPodpaczki, e);
        }
    }
}

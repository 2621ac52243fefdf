/*
 * Code-behind for a DevExpress grid view whose two event handlers hand work to
 * GridControllHelpers. It calls BestFit on DgObsluzeniaStatusow each time its items source
 * changes. It also fills the grid's unbound column through OdswiezLiczbePorzadkowa.
 */
namespace DorvaTor.View.STATUS
{
    using DevExpress.Xpf.Grid;
    using System.Windows.Controls;
    using View.COMMON.HELPERS;

    /// <summary>
    /// Interaction logic for PrzegladanieObsluzonychStatusowView.xaml
    /// </summary>
    public partial class PrzegladanieObsluzonychStatusowView : UserControl
    {
        public PrzegladanieObsluzonychStatusowView()
        {
            InitializeComponent();
        }

        private void DgObsluzeniaStatusow_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            // This runs on every new items source, so the columns are refitted to the freshly
            // bound rows.
            GridControllHelpers.BestFit(DgObsluzeniaStatusow);
        }

        private void DgObsluzeniaStatusow_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // The grid raises this event for each unbound cell it needs, passing e for the helper
            // to fill.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgObsluzeniaStatusow, e);
        }
    }
}

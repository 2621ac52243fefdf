/*
 * User control whose code-behind only loads its XAML and passes unbound-column data requests from
 * the dgInPostShipXPodpaczki grid to a shared helper.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuInPostShipXFullView.xaml
    /// </summary>
    public partial class FormularzListuInPostShipXFullView : UserControl
    {
        public FormularzListuInPostShipXFullView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DevExpress raises this for unbound column cells; the helper receives both the grid and
        /// the event args.
        /// </summary>
        private void DgInPostShipXPodpaczki_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(this.dgInPostShipXPodpaczki, e);
        }
    }
}

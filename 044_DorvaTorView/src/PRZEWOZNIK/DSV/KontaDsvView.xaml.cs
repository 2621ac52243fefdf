/*
 * Code-behind for the accounts view: the unbound column is filled by a grid helper, and every row
 * focus change and cell edit copies the party grid's collection into the selected account's
 * Podmioty as a new list.
 */
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.DSV;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    /// <summary>
    /// Interaction logic for KontaDsvView.xaml
    /// </summary>
    public partial class KontaDsvView : UserControl
    {
        public KontaDsvView()
        {
            this.InitializeComponent();
        }
        private void DgKontaPodmiotDsv_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            DorvaTor.View.COMMON.HELPERS.GridControllHelpers.OdswiezLiczbePorzadkowa(DgKontaPodmiotDsv, e);
        }
        private void DataViewBase_OnFocusedRowHandleChanged(object sender, DevExpress.Xpf.Grid.FocusedRowHandleChangedEventArgs e)
        {
            // Casts DataContext, so it must already be a KontaDsvViewModel; the constructor here
            // does not set it.
            var vm = (KontaDsvViewModel)this.DataContext;
            vm.WybraneKonto.Podmioty = vm.PodmiotyDlaKonta.ToList();

        }

        private void GridViewBase_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var vm = (KontaDsvViewModel)this.DataContext;
            vm.WybraneKonto.Podmioty = vm.PodmiotyDlaKonta.ToList();
        }

    }
}

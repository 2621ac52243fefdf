/*
 * Code-behind for the GLS DE shipping form that handles grid events. Each grid's unbound column
 * data is supplied by GridControllHelpers.OdswiezLiczbePorzadkowa, called with that grid. Cell
 * edits in the reference grids of the selected parcel or return parcel are copied into that
 * parcel's Referencje list. DataContext is cast directly, so it must be a
 * FormularzListuGlsDeViewModel.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    /// <summary>
    /// Interaction logic for FormularzListuGlsDeView.xaml
    /// </summary>
    public partial class FormularzListuGlsDeView
    {
        public FormularzListuGlsDeView()
        {
            InitializeComponent();
        }

        private void DgReferencjeList_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgReferencjeList, e);
        }

        private void DgReferencjePaczka_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgReferencjePaczka, e);
        }

        /// <summary>
        /// Despite the handler's name, this one feeds the DgPaczkiGlsDe grid.
        /// </summary>
        private void DhPaczkiDsv_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiGlsDe, e);
        }

        private void DgReferencjePaczkaTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var viewmodel = (FormularzListuGlsDeViewModel)DataContext;
            // With no parcel selected, the edit stays only in the displayed rows.
            if (viewmodel.WybranaPaczka == null)
                return;
            // Replaces the whole Referencje list with every displayed row's Wartosc, so the grid's
            // row order and count become the parcel's. For example, three rows give a list of
            // three strings.
            viewmodel.WybranaPaczka.Referencje =
                viewmodel.WyswietloneReferencjePaczki.Select(x => x.Wartosc).ToList();
        }

        private void DgPaczkiZwrotneGlsDe_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiZwrotneGlsDe, e);
        }

        private void DgReferencjePaczkaZwrotna_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgReferencjePaczkaZwrotna, e);
        }

        private void DgReferencjePaczkaZwrotnaTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var viewmodel = (FormularzListuGlsDeViewModel)DataContext;
            if (viewmodel.WybranaPaczkaZwrotna == null)
                return;
            // Same rebuild as for the regular parcel, applied to the selected return parcel and
            // its displayed references.
            viewmodel.WybranaPaczkaZwrotna.Referencje =
                viewmodel.WyswietloneReferencjePaczkiZwrotnej.Select(x => x.Wartosc).ToList();
        }
    }
}

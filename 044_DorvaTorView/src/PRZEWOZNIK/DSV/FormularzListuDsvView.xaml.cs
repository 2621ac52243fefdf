/*
 * Code-behind for a form view built on DevExpress grids. It sizes grid columns at construction and
 * again whenever a grid's items source is replaced. It passes unbound-column requests from four
 * grids to a shared helper. Cell edits in the entity and ADR grids are reported to the view model.
 * Unchecking the dangerous-goods flag on a package row is confirmed before its ADR entries are
 * cleared. Every handler that casts DataContext expects a FormularzListuDsvViewModel.
 */
using System.Linq;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    /// <summary>
    /// Logika interakcji dla klasy FormularzListuDsvView.xaml
    /// </summary>
    public partial class FormularzListuDsvView : UserControl
    {
        public FormularzListuDsvView()
        {
            InitializeComponent();

            // This fits columns to whatever data is bound at construction; the ItemsSourceChanged
            // handlers refit them when the data is replaced.
            DgPodmiotTableView.BestFitColumns();
            DgPaczkiTableView.BestFitColumns();
            DgAdrTableView.BestFitColumns();
        }

        /// <summary>
        /// Each grid's handler passes its own grid and event arguments, so the helper fills the
        /// unbound column for that grid only.
        /// </summary>
        private void DgKontaPodmiotDsv_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgKontaPodmiotDsv, e);
        }

        private void DhPaczkiDsv_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DhPaczkiDsv, e);
        }

        private void DgAdr_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgAdr, e);
        }

        private void DgReferencje_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgReferencje, e);
        }


        #region Zdarzenia Gridow

        /// <summary>
        /// Every committed cell edit in the entity grid calls the view model, whichever column was
        /// edited.
        /// </summary>
        private void DgPodmiotTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ((FormularzListuDsvViewModel)this.DataContext).ZmodyfikowanoPodmiotyExecute();
        }

        private void DgPaczkiTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This acts only when the flag goes from checked to unchecked; checking it, or editing
            // any other column, does nothing here.
            if (e.Column.FieldName == "CzyNiebezpieczna" && (bool)e.OldValue && !(bool)e.Value)
            {
                var vm = (FormularzListuDsvViewModel)this.DataContext;
                // If the selected package has no ADR entries, the uncheck stands without a prompt.
                if (vm.WybranaPaczka.TowarNiebezpieczny.Any())
                {
                    var msgValue = DXMessageBox.Show("Odznaczenie spowoduje usunięcie przypisanych towarów ADR. Czy chcesz kontynuować?",
                        "Usuwanie ADR",
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

                    if (msgValue == MessageBoxResult.Yes)
                    {
                        // The package's ADR list, the displayed ADR list and the ADR selection are
                        // all cleared, so the ADR grid shows nothing left for that package.
                        vm.WybranaPaczka.TowarNiebezpieczny.Clear();
                        vm.WyswietloneAdr.Clear();
                        vm.WybranyAdr = null;
                    }
                    else
                    {
                        // Entries are kept, so the flag is set back on the edited row.
                        DhPaczkiDsv.SetCellValue(e.RowHandle, e.Column, true);
                    }
                }
            }
        }

        private void DhPaczkiDsv_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            DgPaczkiTableView.BestFitColumns();
        }

        private void DgKontaPodmiotDsv_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            DgPodmiotTableView.BestFitColumns();
        }

        private void DgAdr_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            DgAdrTableView.BestFitColumns();
        }

        /// <summary>
        /// As with the entity grid, every cell edit in the ADR grid is reported to the view model.
        /// </summary>
        private void DgAdrTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ((FormularzListuDsvViewModel)this.DataContext).ZmodyfikowanoAdrExecute();
        }
        #endregion
    }
}

/*
 * Code-behind for the GLS HU shipment list grid. It restores the saved column layout and saves it
 * on request. It also builds the view model's list of column visibility entries and keeps row
 * selection consistent with sorting and the select-all checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public partial class ListyGlsHuView
    {
        private readonly ListyGlsHuViewModel _vm;

        public ListyGlsHuView(ListyGlsHuViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;
            // The layout is restored before the attribute entries are built, so each entry starts
            // from the restored visibility of its column.
            GridControllHelpers.RestoreLayout(DgGlsHuListy, vm.LayoutZestawienia);
            // The column-visibility list: each column the user may hide, tied both ways to its item.
            foreach (GridColumn kolumna in DgGlsHuListy.Columns)
            {
                if (!kolumna.AllowChangingVisibility) continue;
                // Each entry is bound two-way to its column, so toggling Widzialny hides or shows
                // the column, and changes on the grid update the entry.
                var atrybut = new AtrybutKolumnyGlsHu { Header = kolumna.Header?.ToString(), Widzialny = kolumna.Visible };
                kolumna.SetBinding(GridColumn.VisibleProperty, new Binding(nameof(atrybut.Widzialny)) { Source = atrybut, Mode = BindingMode.TwoWay });
                kolumna.SetBinding(GridColumn.HeaderProperty, new Binding(nameof(atrybut.Header)) { Source = atrybut, Mode = BindingMode.TwoWay });
                _vm.Atrybuty.Add(atrybut);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgGlsHuListy, _vm.LayoutZestawienia);
        }

        private void DgGlsHuListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgGlsHuListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        /// <summary>
        /// Applies the select-all flag to the rows currently visible in the grid.
        /// </summary>
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgGlsHuListy, CzyZaznaczoneWszystkie);
        }

        /// <summary>
        /// Sorting reorders the rows, so every displayed list is unselected and the select-all flag
        /// is cleared.
        /// </summary>
        private void DgGlsHuListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var item in _vm.WyswietloneListy) item.Zaznaczony = false;
        }

        private void DgGlsHuListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Recomputes the row ordinal for the unbound column, so the numbering follows the
            // current row order.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgGlsHuListy, e);
        }
    }
}

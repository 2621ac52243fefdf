/*
 * Code-behind for the JAS shipment list view. It binds the given view model, restores the grid
 * column layout on open and saves it on demand under one fixed file name, and clears row selection
 * whenever the grid is sorted.
 */
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEW
{
    public partial class ListyJasView : UserControl
    {
        private ListyJasViewModel _vm;
        private const string LAYOUT = "DgJasFbgListy.xml";

        public ListyJasView(ListyJasViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;

            _vm = vm;

            // The layout is restored after InitializeComponent, so the grid already exists. It
            // uses the same LAYOUT name as the save button, so a layout saved by the user comes
            // back on the next open.
            GridControllHelpers.RestoreLayout(DgJasFbgListy, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgJasFbgListy, LAYOUT);
        }

        #region Zaznaczanie wszystkich checkboxow przy sortowaniu
        private void DgJasFbgListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgJasFbgListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; } = false;
        /// <summary>
        /// Sorting resets the select-all flag and unchecks every displayed list, so no row stays
        /// checked once the visible order has changed.
        /// </summary>
        private void DgJasFbgListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;

            foreach (var item in _vm.WyswietloneListy)
            {
                item.Zaznaczony = false;
            }
        }

        /// <summary>
        /// Applies the current select-all flag to the rows the grid shows.
        /// </summary>
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgJasFbgListy, CzyZaznaczoneWszystkie);
        }

        #endregion

        private void DgJasFbgListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgJasFbgListy, e);
        }
    }
}

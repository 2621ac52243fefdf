/*
 * Code-behind for the grid of Sky Logistic lists. It binds to the given view model and saves or
 * restores the grid layout under one file name. It also clears all row selections after a sort,
 * and selects or deselects the visible rows from the select-all flag. Row ordinal numbers come
 * from a shared helper.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW
{
    /// <summary>
    /// Interaction logic for ListySkyLogisticView.xaml
    /// </summary>
    public partial class ListySkyLogisticView : UserControl
    {
        private ListySkyLogisticViewModel _vm;
        /// <summary>
        /// Both restore and save use this file name, so a saved layout is the one restored next
        /// time the view is created.
        /// </summary>
        private const string LAYOUT = "dgSkyLogisticListy.xml";

        public ListySkyLogisticView(ListySkyLogisticViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            _vm = vm;

            // The layout is restored after InitializeComponent because the grid must already
            // exist.
            GridControllHelpers.RestoreLayout(this.DgSkyLogisticListy, LAYOUT);
        }

        #region ZmienLayout

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(this.DgSkyLogisticListy, LAYOUT);
        }

        #endregion

        #region proba zaznaczania row indicatorow

        /// <summary>
        /// Passes the column change to the shared helper that handles checkbox selection in the
        /// table view.
        /// </summary>
        private void DgSkyLogisticListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(this.DgSkyLogisticListyTableView, e);
        }

        #endregion

        #region zaznaczaniewybranych

        /// <summary>
        /// A plain auto-property that raises no change notification. The select-all handler reads
        /// it, and a sort resets it.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        /// <summary>
        /// After a sort, the flag is reset and every list in the view model's WyswietloneListy is
        /// deselected.
        /// </summary>
        private void DgSkyLogisticListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;

            foreach (ListSkyLogistic list in _vm.WyswietloneListy)
            {
                (list as RekordListyBase).Zaznaczony = false;
            }
        }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Applies the current flag to the rows the grid shows.
            GridControllHelpers.ZaznaczWidoczne(this.DgSkyLogisticListy, CzyZaznaczoneWszystkie);
        }
        #endregion
        

        #region liczba porządkowa
        /// <summary>
        /// Fills the ordinal-number cell for each row, as in the form view.
        /// </summary>
        private void DgSkyLogisticListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(this.DgSkyLogisticListy, e);
        }
        #endregion
    }
}

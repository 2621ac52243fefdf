/*
 * Code-behind for the Czech Logistic lists grid. It sets the view model as DataContext, restores
 * the saved column layout from the layout file when constructed, and saves the layout when the
 * save button is clicked. Checkbox selection and row numbering are handed to GridControllHelpers,
 * and every selection is cleared after each sort.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public partial class ListyCzechLogisticView : UserControl
    {
        private readonly ListyCzechLogisticViewModel _vm;
        /// <summary>
        /// Layout file name, used both when restoring in the constructor and when saving in
        /// BZapiszLayout_OnClick.
        /// </summary>
        private static string LAYOUT = "DgListyCzechLogistic.xml";

        public ListyCzechLogisticView(ListyCzechLogisticViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            GridControllHelpers.RestoreLayout(DgCzechLogisticListy, LAYOUT);
        }

        private void DgCzechLogisticListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgListyCzechlogisticTableView, e);
        }

        /// <summary>
        /// A plain property with no change notification; the select-all handler reads its current
        /// value.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgCzechLogisticListy, CzyZaznaczoneWszystkie);
        }

        private void DgCzechLogisticListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // Clearing the flag and every list's Zaznaczony stops a selection from carrying over
            // to rows in their new sorted order.
            CzyZaznaczoneWszystkie = false;
            foreach (ListZeZbioruCzechLogistic list in _vm.WyswietloneListy)
            {
                list.Zaznaczony = false;
            }
        }

        private void DgCzechLogisticListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgCzechLogisticListy, e);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgCzechLogisticListy, LAYOUT);
        }
    }
}

/*
 * Code-behind for a grid of items bound to ListyPostIntViewModel. The constructor sets the data
 * context and restores the grid's saved column layout from DgListyPostInt.xml, and the save button
 * overwrites that file. Grid events are passed to shared helpers for the checkbox column, for
 * selecting all visible rows, and for row numbering.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public partial class ListyPostIntView : UserControl
    {
        private readonly ListyPostIntViewModel _vm;
        private const string LAYOUT = "DgListyPostInt.xml";
        
        public ListyPostIntView(ListyPostIntViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            GridControllHelpers.RestoreLayout(DgPostIntListy, LAYOUT);
        }
        
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgPostIntListy, LAYOUT);
        }
        
        private void DgPostIntListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgListyPostIntTableView, e);
        }
        
        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgPostIntListy, CzyZaznaczoneWszystkie);
        }
        
        /// <summary>
        /// After a sort, the select-all flag and the Zaznaczony mark on every item in
        /// WyswietloneListy are reset, so no selection carries over into the new row order.
        /// </summary>
        private void DgPostIntListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var x in _vm.WyswietloneListy) { x.Zaznaczony = false; }
        }

        private void DgPostIntListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPostIntListy, e);
        }
    }
}

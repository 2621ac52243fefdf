/*
 * Code-behind for a DevExpress grid of Schenker list records. The constructor binds the supplied
 * view model as DataContext and restores a saved grid layout. Grid and button events are forwarded
 * to the shared GridControllHelpers routines. After each sort, the select-all flag and every
 * displayed record's Zaznaczony flag are reset to false.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEW
{
    /// <summary>
    /// Interaction logic for ListySchenkerView.xaml
    /// </summary>
    public partial class ListySchenkerView
    {
        /// <summary>
        /// The constructor's restore and the save button both use this one file name, so a saved
        /// layout is the one restored the next time the view is created.
        /// </summary>
        private string LAYOUT = "DgSchenkerListy.xml";
        private ListySchenkerViewModel _vm;

        public ListySchenkerView(ListySchenkerViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            _vm = vm;
            GridControllHelpers.RestoreLayout(DgSchenkerListy,LAYOUT);
        }
        private void BZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgSchenkerListy,LAYOUT);
        }

        private void DgSchenkerListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgSchenkerListyTableView, e);
        }
        
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void DgSchenkerListy_OnEndSorting(object sender, System.Windows.RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var rekordListySchenker in _vm.WyswietloneListy)
                rekordListySchenker.Zaznaczony = false;     
        }

        private void DgSchenkerListy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgSchenkerListy, e);
        }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgSchenkerListy, CzyZaznaczoneWszystkie);
        }
    }
}

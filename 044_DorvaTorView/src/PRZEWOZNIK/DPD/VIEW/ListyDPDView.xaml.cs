/*
 * This is the code-behind for the DPD list grid. The grid's column layout is restored from a fixed
 * file at construction and saved to the same file when the save button is clicked. When sorting
 * ends, every displayed list is unchecked and the select-all flag is reset. The select-all
 * checkbox selects or clears the visible rows.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW
{
    /// <summary>
    /// Interaction logic for ListyDPDView.xaml
    /// </summary>
    public partial class ListyDPDView : UserControl
    {
        private ListyDPDViewModel _vm;
        private const string LAYOUT = "dgDPDListy.xml";

        public ListyDPDView(ListyDPDViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            _vm = vm;

            // The layout can be restored only after `InitializeComponent` has created
            // `dgDPDListy`.
            GridControllHelpers.RestoreLayout(dgDPDListy, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgDPDListy, LAYOUT);
        }

        private void DgDPDListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDPDListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void DgDPDListy_EndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            // Clearing `Zaznaczony` on each displayed list discards the checks made before
            // sorting, so no selection is left behind from the old order.
            foreach (ListDPD lp in _vm.WyswietloneListy)
            {
                lp.Zaznaczony = false;
            }
        }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Visible rows are set to match the current value of `CzyZaznaczoneWszystkie`.
            GridControllHelpers.ZaznaczWidoczne(dgDPDListy, CzyZaznaczoneWszystkie);
        }
    }
}

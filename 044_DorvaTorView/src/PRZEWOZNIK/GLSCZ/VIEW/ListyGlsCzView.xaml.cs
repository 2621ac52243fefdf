/*
 * Code-behind for the GLS CZ shipment grid: it restores and saves the grid layout under a fixed
 * file name and manages the row selection checkboxes.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Windows.Controls;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW
{
    /// <summary>
    /// Interaction logic for ListyGlsCzView.xaml
    /// </summary>
    public partial class ListyGlsCzView : UserControl

    {
        /// <summary>
        /// Used both to restore and to save the layout, so the two stay paired on one file.
        /// </summary>
        private const string LAYOUT = "dgGlsCzListy.xml";
        private ListyGlsCzViewModel _vm;

        public ListyGlsCzView(ListyGlsCzViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = vm;
            // The saved layout is restored once, when the view is built; it is saved again only
            // through the button handler.
            GridControllHelpers.RestoreLayout(this.dgGlsCzListy, LAYOUT);
        }

        private void bZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(this.dgGlsCzListy, LAYOUT);
        }


        private void DgGlsListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgGlsCzListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; } = false;

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Selects or clears only the rows currently visible in the grid, following the
            // select-all flag.
            GridControllHelpers.ZaznaczWidoczne(dgGlsCzListy, CzyZaznaczoneWszystkie);
        }

        /// <summary>
        /// After a sort, every shown row is unchecked and the select-all flag is cleared, so no
        /// selection carries over to the new row order.
        /// </summary>
        private void dgGlsCzListy_EndSorting(object sender, System.Windows.RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var item in _vm.WyswietloneListy)
            {
                item.Zaznaczony = false;
            }
        }
    }
}

/*
 * Code-behind for the grid of PWR lists. The constructor binds the supplied view model and
 * restores the grid layout from an XML file in the application's main directory. The save button
 * writes the layout to that same file. The remaining handlers manage row checkboxes: they make the
 * checkbox column toggleable, tick all visible rows, and clear every selection after a sort.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEW
{
    public partial class ListyPWRView : UserControl
    {
        private ListyPWRViewModel _vm;
        private const string LAYOUT = "dgPaczkaWRuchListy.xml";

        #region KONSTRUKTOR
        public ListyPWRView(ListyPWRViewModel vm)
        {
            InitializeComponent();

            _vm = vm;
            DataContext = _vm;

            // The layout file is optional. On a first run, or after the file is deleted, the grid
            // keeps its XAML defaults.
            var path = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT);
            if (File.Exists(path))
                dgPWRListy.RestoreLayoutFromXml(path);
        }

        #endregion

        #region Layout
        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgPWRListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));
        }
        #endregion

        #region Zaznaczanie rekordow
        /// <summary>
        /// Passes each current-column change to the shared helper, which handles checkbox clicks in
        /// the table view.
        /// </summary>
        private void DgPWRListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPWRListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie
        {
            get;
            set;
        }


        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgPWRListy, CzyZaznaczoneWszystkie);
        }

        /// <summary>
        /// After sorting, the flag is reset and Zaznaczony is cleared on every list in
        /// WyswietloneListy, so a selection made before the sort does not carry over to the
        /// reordered rows.
        /// </summary>
        private void DgPWRListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var list in _vm.WyswietloneListy)
            {
                list.Zaznaczony = false;
            }
        }
        #endregion
    }
}

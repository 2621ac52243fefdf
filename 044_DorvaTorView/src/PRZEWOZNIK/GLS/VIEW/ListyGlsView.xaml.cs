/*
 * Code-behind for the GLS shipment-list grid. The constructor binds the given view model and
 * restores a saved grid layout when the layout file exists. The save button writes the layout to
 * the same file. Checkbox handling goes through GridControllHelpers, and sorting clears every
 * selection.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEW
{
    /// <summary>
    /// Interaction logic for ListyGlsView.xaml
    /// </summary>
    public partial class ListyGlsView : UserControl
    {
        /// <summary>
        /// This is only a file name. Both the constructor and the save handler join it with the
        /// settings directory, so restore and save use one path.
        /// </summary>
        private const String LAYOUT = "dgGlsListy.xml";
        private ListyGlsViewModel _vm;

        public ListyGlsView(ListyGlsViewModel vm)
        {
            InitializeComponent();

            _vm = vm;
            this.DataContext = _vm;

            var layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);

            // When no saved layout exists, the grid keeps the layout defined in XAML.
            if (File.Exists(layout))
            {
                dgGlsListy.RestoreLayoutFromXml(layout);
            }
        }

        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            string fullPath = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            dgGlsListy.SaveLayoutToXml(fullPath);
        }

        private void DgGlsListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgGlsListyTableView,e);
        }

        /// <summary>
        /// Select-all state read by zaznaczoneWszystkie_Checked; sorting resets it to false.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(this.dgGlsListy,CzyZaznaczoneWszystkie);
        }

        private void DgGlsListy_EndSorting(object sender, RoutedEventArgs e)
        {
            // After sorting, the select-all flag and the Zaznaczony flag of every item in
            // WyswietloneListy are set to false.
            CzyZaznaczoneWszystkie = false;
            foreach (ListGls item in _vm.WyswietloneListy)
            {
                item.Zaznaczony = false;
            }
        }
    }
}

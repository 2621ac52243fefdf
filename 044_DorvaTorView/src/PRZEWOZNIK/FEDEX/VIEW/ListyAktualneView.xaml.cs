/*
 * Code-behind for a grid window showing the current shipment list, bound to the given view model.
 * The grid's column layout is kept in an XML file in the application's settings directory. It is
 * restored at construction and saved when a button is clicked. Checkbox selection is delegated to
 * shared grid helpers. Sorting clears the select-all flag and unmarks every displayed row.
 */
using System.IO;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW
{
    public partial class ListyAktualneView
    {
        private ListyFedExViewModel _vm;
        /// <summary>
        /// The constructor's restore and the button's save both build the path from this one name,
        /// so they always read and write the same file.
        /// </summary>
        private const string LAYOUT = "dgFedExListyAktualne.xml";
        public ListyAktualneView(ListyFedExViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = _vm;

            var sciezkaDoPliku =
                Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // If the file does not exist, for example before the first save, the grid keeps the
            // layout defined in XAML.
            if (File.Exists(sciezkaDoPliku))
                dgFedExListyAkualne.RestoreLayoutFromXml(sciezkaDoPliku);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // Overwrites the file that the constructor reads on the next opening.
            dgFedExListyAkualne.SaveLayoutToXml(Path.Combine(
                Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }


        private void DgFedExListyAkualne_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgFedExListyAkualneTableView, e);
        }

        #region CBsorkowanie

        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Passes the current value of CzyZaznaczoneWszystkie to the helper along with the
            // grid.
            GridControllHelpers.ZaznaczWidoczne(dgFedExListyAkualne, CzyZaznaczoneWszystkie);
        }
        #endregion

        private void dgFedExListyAkualne_EndSorting(object sender, RoutedEventArgs e)
        {
            // Resets the select-all flag and the Zaznaczony flag of each row in WyswietloneListy,
            // so no selection is left after sorting.
            CzyZaznaczoneWszystkie = false;
            foreach (var r in _vm.WyswietloneListy)
                r.Zaznaczony = false;
        }
    }
}

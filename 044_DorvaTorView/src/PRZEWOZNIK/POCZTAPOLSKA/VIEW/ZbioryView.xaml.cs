/*
 * Code-behind for a window with two grids: shipments from a set and IWD shipments. At construction
 * it restores each grid's saved column layout from its own XML file in the application's settings
 * folder, and a button writes both layouts back. A shared helper applies each grid's select-all
 * flag to the visible rows. Ending a sort clears that flag and unmarks every row in the view
 * model's matching collection. The view model passed in is both the data context and the field _vm
 * that the sort handlers use.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    /// <summary>
    /// Interaction logic for ZbioryView.xaml
    /// </summary>
    public partial class ZbioryView
    {
        /// <summary>
        /// Kept so the sort handlers can reach the row collections without casting DataContext.
        /// </summary>
        private readonly ZbioryViewModel _vm;
        /// <summary>
        /// Each grid has its own file name, so saving one layout never overwrites the other.
        /// </summary>
        private const string LAYOUT = "dgPocztaPolskaZbiory.xml";
        private const string LAYOUT_IWD = "dgPocztaPolskaPrzesylkiIwd.xml";

        public ZbioryView(ZbioryViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            _vm = vm;
            var plik = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // The layout is restored only when the file exists; otherwise the grid keeps the
            // layout defined in XAML.
            if (File.Exists(plik))
                dgPrzesylkiZeZbioru.RestoreLayoutFromXml(plik);
            var plikIwd = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT_IWD);
            if (File.Exists(plikIwd))
                dgPocztaPolskaPrzesylkiIwd.RestoreLayoutFromXml(plikIwd);
        }

        /// <summary>
        /// Writes to the same paths the constructor reads, so the next time the window opens it
        /// restores this layout.
        /// </summary>
        private void bZapiszLayoutZbiory_Click(object sender, RoutedEventArgs e)
        {
            dgPrzesylkiZeZbioru.SaveLayoutToXml(Path.Combine(Serializacja
                .GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
            dgPocztaPolskaPrzesylkiIwd.SaveLayoutToXml(Path.Combine(Serializacja
                .GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT_IWD));
        }
        private void DgPrzesylkiZeZbioru_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPrzesylkiZeZbioruTableView, e);
        }

        /// <summary>
        /// A plain auto-property without change notification, read by the select-all handler and
        /// reset after sorting.
        /// </summary>
        public bool CzyZaznaczoneWszystkieZeZbioru { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgPrzesylkiZeZbioru, CzyZaznaczoneWszystkieZeZbioru);
        }

        private void DgPrzesylkiZeZbioru_EndSorting(object sender, RoutedEventArgs e)
        {
            // Unmarks every row in the collection, not only the visible ones, so no mark survives
            // the reordering.
            CzyZaznaczoneWszystkieZeZbioru = false;
            foreach (var element in _vm.PrzesylkiZeZbioru)
                element.Zaznaczony = false;
        }
        /// <summary>
        /// The ordinal number is computed each time the grid asks for the unbound cell's value.
        /// </summary>
        private void DgPocztaPolskaPrzesylkiIwd_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgPocztaPolskaPrzesylkiIwd, e);
        }

        public bool CzyZaznaczoneWszystkieIwd { get; set; }

        private void DgPocztaPolskaPrzesylkiIwd_EndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkieIwd = false;
            foreach (var element in _vm.WyswietloneRekordyIwd)
                element.Zaznaczony = false;
        }
        private void DgPocztaPolskaPrzesylkiIwd_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPocztaPolskaPrzesylkiIwdTableView, e);
        }

        private void ZaznaczoneWszystkieIwd_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgPocztaPolskaPrzesylkiIwd, CzyZaznaczoneWszystkieIwd);
        }
    }
}

/*
 * Code-behind for a grid of parcel-locker lists. The constructor binds the view model and restores
 * a saved grid layout from an XML file in the application's main directory, and a button writes
 * the current layout back to that same file. Row ticking is delegated to grid helpers, and after a
 * sort the select-all flag and every displayed record are cleared.
 */
using System.IO;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW
{
    /// <summary>
    /// Interaction logic for ListyPaczkomatView.xaml
    /// </summary>
    public partial class ListyPaczkomatView : UserControl
    {
        private const string LAYOUT = "dgPaczkomatyListy.xml";
        private ListyPaczkomatViewModel _vm;
        public ListyPaczkomatView(ListyPaczkomatViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = _vm;

            // This is the same path the save button writes to; if the file does not exist yet, the
            // grid keeps the layout defined in XAML.
            var path = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT);
            if (File.Exists(path))
            {
                dgPaczkomatyListy.RestoreLayoutFromXml(path);
            }
        }

        private void BZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            dgPaczkomatyListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));
        }

        private void DgPaczkomatyListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPaczkomatyListyTableView, e);
        }

        /// <summary>
        /// This is a plain auto-property with no change notification; the handler below reads it to
        /// decide whether visible rows are ticked or unticked.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgPaczkomatyListy, CzyZaznaczoneWszystkie);
        }

        /// <summary>
        /// Sorting moves rows, so the select-all flag and the Zaznaczony flag on each record in
        /// WyswietloneListy are both reset to false.
        /// </summary>
        private void DgPaczkomatyListy_EndSorting(object sender, System.Windows.RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;

            foreach (var rekord in _vm.WyswietloneListy)
            {
                rekord.Zaznaczony = false;
            }
        }
    }
}

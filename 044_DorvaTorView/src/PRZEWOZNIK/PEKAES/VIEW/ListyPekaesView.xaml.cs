/*
 * Code-behind for the PEKAES lists grid: it binds the view to the given view model and saves or
 * restores the grid's column layout. It also handles the row-selection state of the grid. The
 * constructor restores a saved layout if one exists, and the save button writes the current layout
 * to the same file. Sorting clears all row selections. The select-all editor hands its flag to a
 * shared helper.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW
{
    /// <summary>
    /// Interaction logic for ListyPekaesView.xaml
    /// </summary>
    public partial class ListyPekaesView
    {
        private const string LAYOUT = "dgPekaesListy.xml";

        private ListyPekaesViewModel _vm;

        public ListyPekaesView(ListyPekaesViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = _vm;

            // The path is built from the same directory and file name as in BZapiszLayout_OnClick,
            // so a layout saved by the button is the one restored here. Without that file, the
            // grid keeps the layout defined in XAML.
            var plikLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT);
            if (File.Exists(plikLayout))
            {
                dgPekaesListy.RestoreLayoutFromXml(plikLayout);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgPekaesListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));
        }

        private void dgPekaesListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
		{
			GridControllHelpers.ZaznaczalnyCheckbox(dgPekaesListyTableView, e);
		}

		public bool CzyZaznaczoneWszystkie { get; set; }

		private void dgPekaesListy_OnEndSorting(object sender, RoutedEventArgs e)
		{
            // Re-sorting clears the select-all flag and the Zaznaczony flag of every record in
            // WyswietloneListy.
            CzyZaznaczoneWszystkie = false;
            foreach (var rekord in _vm.WyswietloneListy) rekord.Zaznaczony = false;
        }

		private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
		{
			// The helper gets the grid and the current value of CzyZaznaczoneWszystkie.
			GridControllHelpers.ZaznaczWidoczne(dgPekaesListy, CzyZaznaczoneWszystkie);
		}
	}
}

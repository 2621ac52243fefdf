/*
 * Hosts the Patron lists grid. It restores the grid's column layout from an XML file in the
 * application's main folder when that file exists, and saves the layout there when the button is
 * clicked. It also wires grid events to the shared selection helpers and clears all row marks
 * after each sort.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.IO;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW
{
    /// <summary>
    /// Interaction logic for ListyPatronView.xaml
    /// </summary>
    public partial class ListyPatronView : UserControl
    {
        private const string LAYOUT = "dgPatronListy.xml";
        ListyPatronViewModel _vm;

        public ListyPatronView(ListyPatronViewModel vm)
        {
            InitializeComponent();
            this._vm = vm;
            this.DataContext = this._vm;
            // Restore and save use the same path, so a layout saved with the button is picked up
            // the next time the view is built.
            var layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT);
            if (File.Exists(layout))
            {
                dgPatronListy.RestoreLayoutFromXml(layout);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgPatronListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void DgPatronListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPatronListyTableView, e);
        }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        { 
            GridControllHelpers.ZaznaczWidoczne(dgPatronListy, CzyZaznaczoneWszystkie);
        }

        private void DgPatronListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // Resetting the header flag and every displayed record's mark keeps the select-all
            // state in line with the rows after reordering.
            CzyZaznaczoneWszystkie = false;
            foreach (ListPatron rekord in _vm.WyswietloneListy)
            {
                rekord.Zaznaczony = false;
            }

        }
    }
}

/*
 * A user control that shows the Delta courier list grid, with the supplied view model as its
 * DataContext. When constructed, it restores the grid's column layout from an XML file in the
 * application settings folder if that file exists, and a button writes the current layout back to
 * the same path. Grid events hand checkbox behaviour to shared helpers, and each finished sort
 * clears the select-all flag and every item's selection.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy ListyDeltaView.xaml
    /// </summary>
    public partial class ListyDeltaView : UserControl
    {
        private ListyDeltaViewModel _vm;

        private const string LAYOUT = "dgDeltaListy.xml";

        public ListyDeltaView(ListyDeltaViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = _vm;
            // Built from the same folder and LAYOUT name as the save handler, so a saved layout is
            // found here on the next construction.
            var pa = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // If no layout has been saved yet, the grid keeps the layout defined in XAML.
            if (System.IO.File.Exists(pa))
            {
                dgDeltaListy.RestoreLayoutFromXml(pa);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgDeltaListy.SaveLayoutToXml(System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }

        private void DgDeltaListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDeltaListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgDeltaListy, CzyZaznaczoneWszystkie);
        }

        private void DgDeltaListy_EndSorting(object sender, RoutedEventArgs e)
        {
            // After sorting, the select-all flag is reset and the Zaznaczony flag is cleared on
            // every item in WyswietloneListy.
            CzyZaznaczoneWszystkie = false;
            foreach (ListDelta paczka in _vm.WyswietloneListy)
            {
                paczka.Zaznaczony = false;
            }
        }

    }
}

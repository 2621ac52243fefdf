/*
 * Grid of UPS shipments bound to the view model it is given. If a saved layout XML file exists in
 * the main application folder, the grid restores it at construction, and a button saves the layout
 * back to that file. Sorting clears the select-all flag and every row's selection, and the
 * select-all box marks the rows that are currently visible.
 */
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.UPS;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEW
{
    public partial class ListyUpsView : UserControl
    {
        /// <summary>
        /// A single file name is shared by restore and save, so both use the same path.
        /// </summary>
        private const string LAYOUT = "dgUpsListy.xml";

        private ListyUpsViewModel _vm;
        public ListyUpsView(ListyUpsViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;

            string pathLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT); // poprostu na sztywno ==> https://www.devexpress.com/Support/Center/p/B111816
            if (File.Exists(pathLayout))
            { dgUpsListy.RestoreLayoutFromXml(pathLayout); }
        }

        private void BZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            dgUpsListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));// poprostu na sztywno ==> https://www.devexpress.com/Support/Center/p/B111816
        }

        private void dgUpsListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            // Delegates to a shared helper so the checkbox column can be toggled when it becomes
            // current.
            GridControllHelpers.ZaznaczalnyCheckbox(dgUpsListyTableView, e);
        }

        private void dgUpsListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // After a sort, the select-all flag and each row's Zaznaczony flag are reset, so no
            // earlier selection remains.
            this.CzyZaznaczoneWszystkie = false;
            foreach (var pos in _vm.WyswietloneListy)
            { pos.Zaznaczony = false; }
        }

        /// <summary>
        /// Plain auto-property without change notification, written here by the sort handler and
        /// read by the select-all handler.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        { GridControllHelpers.ZaznaczWidoczne(dgUpsListy, this.CzyZaznaczoneWszystkie); }
    }
}

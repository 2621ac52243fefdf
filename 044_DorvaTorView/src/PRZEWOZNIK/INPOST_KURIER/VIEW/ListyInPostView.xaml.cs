/*
 * Shows InPost shipment lists in a grid bound to the view model passed to the constructor, and
 * keeps the grid's column layout in an XML file in the application's settings folder. The
 * constructor loads that layout when the file exists, and the save button writes it back to the
 * same path. A select-all toggle marks rows through a shared grid helper. After each sort, the
 * toggle and every displayed row's selection flag are reset to false.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW
{
    /// <summary>
    ///     Interaction logic for ListyInPostView.xaml
    /// </summary>
    public partial class ListyInPostView : UserControl
    {
        /// <summary>
        /// Restore and save both build their path from this name, so renaming it means a layout
        /// saved earlier is no longer found and the grid falls back to its XAML layout.
        /// </summary>
        private const string LAYOUT = "dgInPostListy.xml";

        private readonly FiltryAplikacji _filtry;
        private readonly Historia _historia;
        private readonly ListyInPostViewModel _vm;

        public ListyInPostView(ListyInPostViewModel vm)
        {
            InitializeComponent();

            _vm = vm;
            // XAML bindings resolve against the view model, so it must be assigned before the
            // window is shown.
            DataContext = _vm;

            var path = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // On a first run no file exists yet and the grid keeps the column layout defined in
            // XAML.
            if (File.Exists(path))
            {
                dgInPostListy.RestoreLayoutFromXml(path);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            var path = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // Writes to the same path the constructor reads, replacing any earlier saved layout.
            dgInPostListy.SaveLayoutToXml(path);
        }

        /// <summary>
        /// Read by the select-all handler to decide whether to mark or unmark rows, and set to
        /// false after sorting.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void DgInPostListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgInPostListyTableView, e);
        }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Only the flag value is passed; which rows count as visible is decided by the helper.
            GridControllHelpers.ZaznaczWidoczne(dgInPostListy, CzyZaznaczoneWszystkie);
        }

        private void DgInPostListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            // Clears the flag on each item in the view model's WyswietloneListy, not only on the
            // visible rows.
            foreach (var item in _vm.WyswietloneListy) item.Zaznaczony = false;
        }
    }
}

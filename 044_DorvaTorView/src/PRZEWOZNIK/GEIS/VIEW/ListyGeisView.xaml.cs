/*
 * Grid of GEIS lists bound to ListyGeisViewModel. The column layout is restored from a file in the
 * settings directory when the view opens and written back only when the save button is clicked.
 * Sorting clears the row selection and the select-all flag.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;
using System.IO;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    public partial class ListyGeisView
    {
        /// <summary>
        /// File name of the saved layout, combined with the settings directory both when restoring
        /// and when saving.
        /// </summary>
        private const string LAYOUT = "dgGeisListy.xml";
        private ListyGeisViewModel _vm;

        public ListyGeisView(ListyGeisViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;

            string fileLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // On first use no layout file exists yet, so the grid keeps its XAML layout.
            if (File.Exists(fileLayout))
                dgGeisListy.RestoreLayoutFromXml(fileLayout);
        }

        private void BZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            dgGeisListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }

        private void dgGeisListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgGeisListyTableView, e);
        }

        /// <summary>
        /// Clears every displayed list's Zaznaczony flag and the select-all flag after sorting.
        /// </summary>
        private void DgGeisListy_OnEndSorting(object sender, System.Windows.RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (ListGeis listGeis in _vm.WyswietloneListy)
            {
                listGeis.Zaznaczony = false;
            }
        }


        /// <summary>
        /// Select-all flag passed to ZaznaczWidoczne, which applies it to the visible rows.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgGeisListy, CzyZaznaczoneWszystkie);
        }
    }
}

/*
 * Code-behind for the shipments grid. It binds the view model and restores the grid layout from an
 * XML file in the application's settings folder if one exists. A button click saves the layout
 * there. Sorting clears the select-all flag and every displayed row's selection, and the
 * select-all checkbox marks the visible rows.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW
{
    public partial class ListyApaczkaView 
    {
        /// <summary>
        /// The restore and save steps use the same file name, so a saved layout is the one restored
        /// next time.
        /// </summary>
        private const string LAYOUT = "dgApaczkaListy.xml";
        private ListyApaczkaViewModel _vm;
        public ListyApaczkaView(ListyApaczkaViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = _vm;

            var sciezkaDoLayoutu = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // Without the file, the grid keeps its default layout.
            if (File.Exists(sciezkaDoLayoutu))
            {
                dgApaczkaListy.RestoreLayoutFromXml(sciezkaDoLayoutu);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgApaczkaListy.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }
        
        private void dgUpsListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgApaczkaListyTableView, e);
        }

        private void DgApaczkaListy_OnEndSorting(object sender, RoutedEventArgs e)
        {
            // A selection made before sorting would not match the reordered rows, so everything is
            // reset.
            CzyZaznaczoneWszystkie = false;

            foreach (var apaczkaListy in _vm.WyswietloneListy)
            {
                apaczkaListy.Zaznaczony = false;
            }
        }

        /// <summary>
        /// A plain flag read by the select-all handler; sorting resets it to false.
        /// </summary>
        public bool CzyZaznaczoneWszystkie
        {
            get;
            set;
        }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(this.dgApaczkaListy, CzyZaznaczoneWszystkie);
        }
    }
}

/*
 * Shows the grid of lists bound to the supplied view model and keeps the grid's column layout in
 * an XML file in the application's settings folder. The layout is restored in the constructor when
 * that file exists, and it is saved only when the save button is clicked. Row marking goes through
 * GridControllHelpers, and a sort unmarks every displayed row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    /// <summary>
    /// Interaction logic for ListyInnegoPrzewoznikaView.xaml
    /// </summary>
    public partial class ListyInnegoPrzewoznikaView : UserControl
    {
        ListyInnegoPrzewoznikaViewModel _vm;

        /// <summary>
        /// This is a file name only: both restore and save combine it with the same settings
        /// folder.
        /// </summary>
        private const string LAYOUT = "dgInnyPrzewoznikListy.xml";

        public ListyInnegoPrzewoznikaView(ListyInnegoPrzewoznikaViewModel vm)
        {
            InitializeComponent();

            _vm = vm;

            DataContext = _vm;

            #region ustaw layout

            string layout = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia), LAYOUT);
            // With no saved file, the grid keeps the layout defined in XAML.
            if (File.Exists(layout))
                dgInnyPrzewoznikListy.RestoreLayoutFromXml(layout);

            #endregion
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgInnyPrzewoznikListy.SaveLayoutToXml(System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia), LAYOUT));
        }

        private void DgInnyPrzewoznikListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDeltaListyTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            // Marks or unmarks the grid's visible rows according to CzyZaznaczoneWszystkie.
            GridControllHelpers.ZaznaczWidoczne(dgInnyPrzewoznikListy, CzyZaznaczoneWszystkie);
        }

        private void DgInnyPrzewoznikListy_EndSorting(object sender, RoutedEventArgs e)
        {
            // Clears the select-all flag and each row's Zaznaczony in WyswietloneListy, so every
            // sort leaves nothing marked.
            CzyZaznaczoneWszystkie = false;

            foreach (var row in _vm.WyswietloneListy)
            {
                row.Zaznaczony = false;
            }
        }
    }
}

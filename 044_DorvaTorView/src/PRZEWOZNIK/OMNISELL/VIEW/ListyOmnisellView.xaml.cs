/*
 * Grid of Omnisell letters bound to the given view model. Its column layout is restored on
 * creation and saved on demand, and it supports checkbox row selection and a select-all switch
 * that is cleared after any sort.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy ListyOmnisellView.xaml
    /// </summary>
    public partial class ListyOmnisellView : UserControl
    {
        private const string LAYOUT = "dhListyOmnisell.xml";

        private ListyOmnisellViewModel _vm;

        public ListyOmnisellView(ListyOmnisellViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            
            // Runs after InitializeComponent, once the grid exists, and uses the same file name as
            // the save button.
            GridControllHelpers.RestoreLayout(dgListyOmnisell, LAYOUT);
        }

        #region Zapisywarka układu kolumn

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgListyOmnisell, LAYOUT);
        }

        #endregion Zapisywarka układu kolumn

        #region Zaznaczanie przy użyciu checkboxa

        private void dgListyOmnisell_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgListyOmnisellTableView, e);
        }

        #endregion Zaznaczanie przy użyciu checkboxa

        #region Zaznaczanie wszystkich

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgListyOmnisell, CzyZaznaczoneWszystkie);
        }

        /// <summary>
        /// Clears the select-all flag and the Zaznaczony mark of every letter in WyswietloneListy,
        /// not only visible rows, so no selection survives a reorder.
        /// </summary>
        private void dgListyOmnisell_EndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;

            foreach (var lista in _vm.WyswietloneListy)
                lista.Zaznaczony = false;
        }

        #endregion Zaznaczanie wszystkich
    }
}

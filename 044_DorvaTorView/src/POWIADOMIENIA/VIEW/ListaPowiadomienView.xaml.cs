/*
 * Code-behind for the notification list control. It sets the view model as DataContext and
 * restores the dgPowiadomienia layout from a fixed file name through GridControllHelpers. It
 * forwards column changes and select-all toggles to helper routines, and after every sort it
 * clears the Zaznaczony flag on each displayed notification.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;
using DevExpress.Xpf.Editors;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DevExpress.Xpf.Grid;


namespace DorvaTor.View.POWIADOMIENIA.VIEW
{
    /// <summary>
    /// Interaction logic for ListaPowiadomienView.xaml
    /// </summary>
    public partial class ListaPowiadomienView : UserControl
    {
        /// <summary>
        /// One file name is shared by the restore in the constructor and the save button, so a
        /// saved layout is reapplied whenever the view is created.
        /// </summary>
        private const string LAYOUT = "dgPowiadomienia.xml";
        private ListaPowiadomienViewModel _vm;

        public ListaPowiadomienView(ListaPowiadomienViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            this.DataContext = vm;
            // Must follow InitializeComponent, because dgPowiadomienia exists only after the XAML
            // has been loaded.
            GridControllHelpers.RestoreLayout(dgPowiadomienia, LAYOUT);
        }

        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgPowiadomienia, LAYOUT);
        }

        private void dgGlsPowiadomienia_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgPowiadomieniaTableView, e);
        }

        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(dgPowiadomienia, CzyZaznaczoneWszystkie);
        }

        private void dgPowiadomienia_EndSorting(object sender, RoutedEventArgs e)
        {
            // Sorting resets both the select-all flag and every item's Zaznaczony, so no selection
            // survives a re-sort.
            CzyZaznaczoneWszystkie = false;
            foreach (Powiadomienie p in _vm.WyswietlonePowiadomienia)
                p.Zaznaczony = false;
        }
    }
}

/*
 * Hosts three DevExpress grids whose column layouts are restored from separate named files when
 * the control is built and saved back to the same files on a button click. Selecting a row in the
 * header grid makes the view model load the matching scans through
 * WyswietlSkanyWeryfikacjiExecute.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Interaction logic for WeryfikacjeView.xaml
    /// </summary>
    public partial class WeryfikacjeView : UserControl
    {
        /// <summary>
        /// Each grid has its own layout file; save and restore must use the same constant so that a
        /// layout returns to the grid it came from.
        /// </summary>
        private const string LAYOUT_NAGLOWKI = "DgWeryfikacjaNaglowki.xml";
        private const string LAYOUT_SKANY = "DgWeryfikacjaSkany.xml";
        private const string LAYOUT_STANY = "DgWeryfikacjeStanyPosiadania.xml";
        

        public WeryfikacjeView()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which assigns the named grid fields; before
            // that call they are null.
            GridControllHelpers.RestoreLayout(DgNaglowkiWeryfikacji, LAYOUT_NAGLOWKI);
            GridControllHelpers.RestoreLayout(DgSkanyWeryfikacji, LAYOUT_SKANY);
            GridControllHelpers.RestoreLayout(DgStanyPosiadania, LAYOUT_STANY);
        }

        private void DgNaglowkiWeryfikacji_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // Assumes DataContext is a WeryfikacjeViewModel: a different type throws
            // InvalidCastException, and null fails on the next call.
            var model = ((WeryfikacjeViewModel)DataContext);
            model.WyswietlSkanyWeryfikacjiExecute();
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // Writes all three layouts at once, to the files the constructor reads, so the saved
            // arrangement appears the next time the control is created.
            GridControllHelpers.SaveLayout(DgNaglowkiWeryfikacji, LAYOUT_NAGLOWKI);
            GridControllHelpers.SaveLayout(DgSkanyWeryfikacji, LAYOUT_SKANY);
            GridControllHelpers.SaveLayout(DgStanyPosiadania, LAYOUT_STANY);
        }
    }
}

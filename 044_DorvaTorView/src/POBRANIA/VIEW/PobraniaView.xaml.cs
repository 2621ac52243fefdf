/*
 * Hosts two DevExpress grids, dgWplatyZPliku and dgZarejestrowaneWplaty, bound to the view model
 * passed to the constructor. Each grid restores its saved column layout from its own XML file when
 * the view is built and saves it back when its button is clicked. Current-column changes on either
 * grid are passed, with that grid's table view, to a shared helper.
 */
using DorvaTor.View.POBRANIA.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using System.Windows;

namespace DorvaTor.View.POBRANIA.VIEW
{
    /// <summary>
    /// Interaction logic for PobraniaView.xaml
    /// </summary>
    public partial class PobraniaView : UserControl
    {
        private PobraniaViewModel _vn;
        /// <summary>
        /// Each grid is tied to one file name, and restore and save must use the same constant, or
        /// a saved layout is never read back.
        /// </summary>
        private const string LAYOUT_WPLATY_Z_PLIKU = "dgWplatyZPliku.xml";
        private const string LAYOUT_ZAREJESTROWANE_WPLATY = "dgZarejestrowaneWplaty.xml";

        public PobraniaView(PobraniaViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
            _vn = vm;

            // This runs after InitializeComponent because the grids only exist once the XAML has
            // been loaded.
            GridControllHelpers.RestoreLayout(dgWplatyZPliku, LAYOUT_WPLATY_Z_PLIKU);
            GridControllHelpers.RestoreLayout(dgZarejestrowaneWplaty, LAYOUT_ZAREJESTROWANE_WPLATY);
        }


        #region Obsluga layoutu

        /// <summary>
        /// Zapisywanie layoutu do plik dopowiedni dla kontrolki
        /// </summary>
        private void BZapiszLayoutWplatyZPliku_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgWplatyZPliku, LAYOUT_WPLATY_Z_PLIKU);
        }

        /// <summary>
        /// Saves the dgZarejestrowaneWplaty layout to the same file that the constructor restores
        /// it from.
        /// </summary>
        private void DgZarejestrowaneWplaty_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgZarejestrowaneWplaty, LAYOUT_ZAREJESTROWANE_WPLATY);
        }

        #endregion

        #region Zmiana stanu Comboboxa co w Check co w Edit

        private void DgWplatyZPliku_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
           // The helper is given the grid's table view, not the grid itself, together with the
           // event arguments.
           GridControllHelpers.ZaznaczalnyCheckbox(dgWplatyZPlikuTableView, e);
        }

        private void DgZarejestrowaneWplaty_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgZarejestrowaneWplatyTableView, e);
        }

        #endregion

    }
}

/*
 * Code-behind for the Świat Przesyłek list grid: it restores and saves the column layout and
 * passes current-column changes to a shared checkbox helper.
 */
using System.Windows;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW
{
    /// <inheritdoc />
    public partial class ListySwiatPrzesylekView
    {
        /// <summary>
        /// Restore and save use the same file name, so the saved layout is what the next window
        /// opens with.
        /// </summary>
        private const string LAYOUT = "dgListySwiatPrzesylek.xml";

        /// <inheritdoc />
        public ListySwiatPrzesylekView(ListySwiatPrzesylekViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;

            // The layout is restored after InitializeComponent, once the grid exists.
            GridControllHelpers.RestoreLayout(dgListySwiatPrzesylek, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgListySwiatPrzesylek, LAYOUT);
        }

        private void DgListySwiatPrzesylek_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e) => GridControllHelpers.ZaznaczalnyCheckbox(dgListySwiatPrzesylekTableView, e);
    }
}

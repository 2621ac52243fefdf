/*
 * Code-behind for the contractor search view. The grid's column layout is read from a file when
 * the control is created and written back to that file when the save button is clicked.
 */
using DorvaTor.View.COMMON.HELPERS;
using System.Windows.Controls;
using System.Windows;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy WyszukiwanieKontrahentaView.xaml
    /// </summary>
    public partial class WyszukiwanieKontrahentaView : UserControl
    {
        /// <summary>
        /// Restore and save use the same file name, so a saved layout is the one loaded next time.
        /// </summary>
        private const string LAYOUT = "dgWyszukiwanieKontrahentaSubiektGt.xml";
        public WyszukiwanieKontrahentaView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the grid field only exists once the XAML has
            // loaded.
            GridControllHelpers.RestoreLayout(dgWyszukiwanieKontrahentaSubiektGt, LAYOUT);
        }

        /// <summary>
        /// Logika obsuugi zdarzenia kliknięcia na przycisk bZapiszLayout
        /// </summary>
        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgWyszukiwanieKontrahentaSubiektGt, LAYOUT);
        }
    }
}

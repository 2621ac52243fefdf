/*
 * Code-behind for the contractor search window. It restores the data grid's saved column layout
 * when the window is created and saves the layout again when the save button is clicked, both
 * under the LAYOUT file name.
 */
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class WyszukiwanieKontrahentaSubiektNexoView
    {
        private const string LAYOUT = "dgWyszukiwanieKontrahentaSubiektNexo.xml";
        public WyszukiwanieKontrahentaSubiektNexoView()
        {
            InitializeComponent();
            GridControllHelpers.RestoreLayout(dgWyszukiwanieKontrahentaSubiektNexo, LAYOUT);
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgWyszukiwanieKontrahentaSubiektNexo, LAYOUT);
        }
    }
}

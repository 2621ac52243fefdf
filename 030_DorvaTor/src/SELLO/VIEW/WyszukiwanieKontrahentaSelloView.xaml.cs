/*
 * Code-behind for a user control with a data grid. The grid's column layout is read back from an
 * XML file name when the control is created, and written to that same name when the save-layout
 * button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON.HELPERS;


namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// Interaction logic for WyszukiwanieKontrahentaSelloView.xaml
    /// </summary>
    public partial class WyszukiwanieKontrahentaSelloView : UserControl
    {
        private const string LAYOUT = "dgWyszukiwanieKontrahentaSello.xml";

        public WyszukiwanieKontrahentaSelloView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the grid is only created there.
            GridControllHelpers.RestoreLayout(dgWyszukiwanieKontrahentaSello, LAYOUT);
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgWyszukiwanieKontrahentaSello, LAYOUT);
        }
    }
}

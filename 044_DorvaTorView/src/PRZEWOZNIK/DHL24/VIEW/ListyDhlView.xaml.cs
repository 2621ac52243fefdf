/*
 * Hosts the DHL24 shipment list grid and binds it to the given view model. The grid's saved column
 * layout is restored when the view is created, and the save button writes the current layout back.
 * Column changes are passed to a helper together with the grid's table view.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy ListyDhlView.xaml
    /// </summary>
    public partial class ListyDhlView : UserControl
    {
        /// <summary>
        /// Restoring and saving use this same name, so a saved layout is the one read back on the
        /// next creation.
        /// </summary>
        private const string LAYOUT = "dgListyDhl24.xml";

        public ListyDhlView(ListyDhlViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;

            GridControllHelpers.RestoreLayout(dgListyDhl24, LAYOUT);
        }
                
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {            
            GridControllHelpers.SaveLayout(dgListyDhl24, LAYOUT);
        }

        private void DgListyDhl24_OnCurrentColumnChanged(object sender, DevExpress.Xpf.Grid.CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgListyDhl24TableView, e);            
        }
    }
}

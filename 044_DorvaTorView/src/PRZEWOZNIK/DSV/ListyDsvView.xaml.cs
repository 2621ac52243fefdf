/*
 * Hosts the DSV list grid: the injected view model becomes the DataContext, a button saves the
 * grid layout through GridControllHelpers, and current-column changes are passed to its
 * ZaznaczalnyCheckbox.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{

    public partial class ListyDsvView : UserControl
    {
        /// <summary>
        /// Fixed file name for the saved layout.
        /// </summary>
        private const string LAYOUT = "DgListyDsv.xml";
        public ListyDsvView(ListyDsvViewModel vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }

        private void BZapiszLayout_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgListyDsv, LAYOUT);
        }

        private void DgListyDhl24_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgListyDsvTableView, e);
        }
    }
}

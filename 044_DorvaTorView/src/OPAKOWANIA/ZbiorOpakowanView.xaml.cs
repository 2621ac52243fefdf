/*
 * Code-behind for the set-of-packagings view. Whenever the components grid gets a new items
 * source, its columns are fitted through GridControllHelpers.BestFit.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.OPAKOWANIA
{
    public partial class ZbiorOpakowanView : UserControl
    {
        public ZbiorOpakowanView()
        {
            InitializeComponent();
        }

        private void DgSkladnikiOpakowania_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgSkladnikiOpakowania);
        }
    }
}

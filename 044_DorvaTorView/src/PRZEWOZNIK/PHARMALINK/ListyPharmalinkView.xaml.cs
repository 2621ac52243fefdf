/*
 * Hosts the Pharmalink list grid: the constructor sets the given view model as data context and
 * restores the saved grid layout, a button saves the current layout, and current-column changes go
 * to a shared checkbox helper.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using DevExpress.Xpf.Grid;
using UserControl = System.Windows.Controls.UserControl;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Interaction logic for ListyPharmalinkView.xaml
    /// </summary>
    public partial class ListyPharmalinkView : UserControl
    {
        /// <summary>
        /// Restore and save use this same file name, so a saved layout is the one restored next
        /// time.
        /// </summary>
        const string LAYOUT = "DgPharmalinkListy.xml";
        public ListyPharmalinkView(ListyPharmalinkViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            GridControllHelpers.RestoreLayout(DgPharmalinkListy, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgPharmalinkListy, LAYOUT);
        }

        private void DgPharmalinkListy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgPharmalinkListyTableView, e);
        }
    }
}

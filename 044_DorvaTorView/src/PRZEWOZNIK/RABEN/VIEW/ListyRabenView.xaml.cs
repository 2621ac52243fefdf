/*
 * User control listing Raben orders in a grid that restores its saved column layout on creation
 * and saves it on demand.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEW
{
    public partial class ListyRabenView : UserControl
    {
        /// <summary>
        /// Restore and save use the same file name, so the layout written by the button is the one
        /// loaded next time.
        /// </summary>
        const string LAYOUT = "dgRabenListy.xml";

        public ListyRabenView(ListyRabenViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            GridControllHelpers.RestoreLayout(dgRabenListy, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgRabenListy, LAYOUT);
        }

        private void DgSuusListy_OnCurrentColumnChanged(object sender, DevExpress.Xpf.Grid.CurrentColumnChangedEventArgs e)
        {
            // A column change in the table view is passed to the shared helper that handles the
            // checkbox column.
            GridControllHelpers.ZaznaczalnyCheckbox(dgRabenListyTableView, e);
        }
    }
}

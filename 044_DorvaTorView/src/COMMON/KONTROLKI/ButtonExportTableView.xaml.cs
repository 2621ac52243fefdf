/*
 * A user control with two bar buttons that export a bound TableView to an XLSX file. One exports
 * all rows and the other only the selected rows, each through GridControllHelpers. The table comes
 * in through a dependency property, so XAML can bind it to a grid view elsewhere on the screen.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.KONTROLKI
{

    /// <summary>
    /// Interaction logic for ButtonExportTableView.xaml
    /// </summary>
    public partial class ButtonExportTableView : UserControl
    {
        #region Properties

        /// <summary>
        /// Registered with a null default, so the table must be bound or set before either button
        /// is used.
        /// </summary>
        public static readonly DependencyProperty TabelaDoEksportuProperty = DependencyProperty.Register(
            "TabelaDoEksportu", typeof(TableView), typeof(ButtonExportTableView), new UIPropertyMetadata(null));

        public TableView TabelaDoEksportu
        {
            get => (TableView)GetValue(TabelaDoEksportuProperty);
            set => SetValue(TabelaDoEksportuProperty, value);
        }
        #endregion

        #region Constructors
        public ButtonExportTableView()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void BZapiszDoXlsx_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            GridControllHelpers.ExportToXlsx(TabelaDoEksportu);
        }
        /// <summary>
        /// Same as the handler above but exports only the rows selected in the table.
        /// </summary>
        private void BZapiszZaznaczoneDoXlsx_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            GridControllHelpers.ExportZaznaczonychToXlsx(TabelaDoEksportu);
        }

        #endregion
    }
}

/*
 * Code-behind for the GLS DE list grid. It sets the view model as DataContext and restores the
 * saved grid layout from DgListyGlsDe.xml after InitializeComponent has created the grid. It saves
 * the layout when the button is clicked. Column changes and the select-all box are forwarded to
 * GridControllHelpers.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    /// <summary>
    /// Interaction logic for ListyGlsDeView.xaml
    /// </summary>
    public partial class ListyGlsDeView : UserControl
    {
        private ListyGlsDeViewModel _vm;
        private const string LAYOUT = "DgListyGlsDe.xml";

        public ListyGlsDeView(ListyGlsDeViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            _vm = vm;
            GridControllHelpers.RestoreLayout(DgListyGlsDe, LAYOUT);
        }

        private void DgListyGlsDe_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(DgListyGlsDeTableView, e);
        }

        /// <summary>
        /// The select-all handler reads this value and applies it to all visible rows.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczWidoczne(DgListyGlsDe, CzyZaznaczoneWszystkie);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgListyGlsDe, LAYOUT);
        }
    }
}

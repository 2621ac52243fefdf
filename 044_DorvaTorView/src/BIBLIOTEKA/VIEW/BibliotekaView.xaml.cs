/*
 * Hosts a grid bound to the view model passed in, and keeps the grid's layout in one named file:
 * it is restored on construction and written back when the save button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    /// <summary>
    /// Interaction logic for BibliotekaView.xaml
    /// </summary>
    public partial class BibliotekaView : UserControl
    {
        private const string LAYOUT = "dgBiblioteka.xml";
        public BibliotekaView(BibliotekaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            // Runs after InitializeComponent, because the grid must exist before a saved layout
            // can be applied to it.
            GridControllHelpers.RestoreLayout(dgBiblioteka, LAYOUT);
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgBiblioteka, LAYOUT);
        }

        private void DgDostawy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgBibliotekaTableView, e);
        }
    }

}

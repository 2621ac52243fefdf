/*
 * Code-behind for the log viewer window. The constructor applies the saved skin, sets the font
 * size to 12 and installs a MainWindowViewModel as DataContext, which the button handlers cast
 * back and delegate to. The font spinner resizes both the DgLogEvents grid and the txtBlob text
 * box. Each search button runs a view-model search, then sets DgWierszeLoguTable's top row index
 * to the first selected row handle of DgLogEvents.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.COMMON.HELPERS;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace DorvaTor.LogViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DXThameHelper.UstawSkorke(Model.COMON.AdminPrefs.Instance.Skorka);
            seFontSize.Value = 12;
            // The button handlers cast DataContext to MainWindowViewModel, so they rely on this
            // assignment.
            DataContext = new MainWindowViewModel();

        }
        private void BOtworz_OnClick(object sender, RoutedEventArgs e)
        {
            ((MainWindowViewModel)DataContext).OtworzPlikExecute();
        }

        private void SeFontSize_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The spinner value is truncated to an int, so the grid and txtBlob always get the
            // same whole-number size.
            GridControllHelpers.ZmienWielkoscLiter(DgLogEvents, (int)seFontSize.Value);
            txtBlob.FontSize = (int)seFontSize.Value;
        }

        private void TxtSzukajMetody_OnClick(object sender, RoutedEventArgs e)
        {
            var vM = (MainWindowViewModel)DataContext;
            vM.SzukajMetodyExecute();
            // Only the first selected row is used; with no selection, nothing is scrolled.
            var zaznaczone = DgLogEvents.GetSelectedRowHandles();
            if (zaznaczone.Length == 0) return;
            var nrWiersza = zaznaczone[0];
            DgWierszeLoguTable.TopRowIndex = nrWiersza;
        }



        private void TxtSzukajWartosci_OnClick(object sender, RoutedEventArgs e)
        {
            var vM = (MainWindowViewModel)DataContext;
            // Scrolling works the same way as in the method search above.
            vM.SzukajNastepnejWartosciExecute();
            var zaznaczone = DgLogEvents.GetSelectedRowHandles();
            if (zaznaczone.Length == 0) return;
            var nrWiersza = zaznaczone[0];
            DgWierszeLoguTable.TopRowIndex = nrWiersza;
        }

        private void DgLogEvents_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Each unbound-column data request goes to the helper that fills in that row's
            // sequence number.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgLogEvents, e);
        }
    }
}

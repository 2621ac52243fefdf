/*
 * Code-behind for the other-source record list. It binds the given view model and keeps the grid
 * layout in an XML file in the application's settings directory. It forwards key and column events
 * to the view model and to a grid helper.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.INNE_ZRODLO.VIEW
{
    public partial class InneZrodloView
    {
        private InneZrodloViewModel _vm;

        private const string LAYOUT = "dgRekordyInneZrodlo.xml";
        
        public InneZrodloView(InneZrodloViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            DataContext = vm;
            var plikLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // Restores only when a layout was saved earlier; otherwise the grid keeps the layout
            // it is declared with.
            if (File.Exists(plikLayout))
                dgRekordyInneZrodlo.RestoreLayoutFromXml(plikLayout);
        }

        private void bZapiszLayout_Click(object sender, RoutedEventArgs e)
        {
            var plikLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // Overwrites the same file the constructor reads, so the layout takes effect the next
            // time the view opens.
            dgRekordyInneZrodlo.SaveLayoutToXml(plikLayout);
        }

        private void txtNumerRekordu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.EksportDokumentPoNumerze();
                txtNumerRekordu.Focus();
            }
        }

        private void DgRekordyInneZrodlo_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgRekordyInneZrodloTableView, e);
        }
    }
}

/*
 * Code-behind for the label view: it sets the view model as DataContext, adds two Ctrl+Alt+Shift
 * shortcuts, and handles scan boxes and grid events. Pressing Enter in the id, number or reference
 * boxes runs the matching view-model action, then resets the box and puts focus back so the next
 * scan can follow. The grid layout is saved to and restored from an XML file in the initial
 * directory. Rows are marked through the ZAZNACZ column, either for all visible rows at once or
 * for the focused row with Space.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using System.Windows.Controls.Primitives;
using DorvaTor.Model.Etykietator.ENUMS;

namespace DorvaTor.View.Etykietator
{
    /// <summary>
    /// Logika interakcji dla klasy EtykietatorView.xaml
    /// </summary>
    public partial class EtykietatorView : UserControl
    {
        private EtykietatorViewModel _vm;
        /// <summary>
        /// File name of the grid layout, combined with KatalogInicjalny both when saving and when
        /// restoring.
        /// </summary>
        private const string LAYOUT = "dgEtykietatorRekordy.xml";

        public EtykietatorView(EtykietatorViewModel vm)
        {
            InitializeComponent();

            _vm = vm;
            DataContext = vm;

            // Ctrl+Alt+Shift+F12 runs the report designer command and Ctrl+Alt+Shift+F11 the
            // settings-button command.
            InputBindings.Add(new KeyBinding(_vm.UruchomDesingeraRaportu, new KeyGesture(Key.F12, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift)));
            InputBindings.Add(new KeyBinding(_vm.PokazPrzyciskUstawien, new KeyGesture(Key.F11, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift)));
        }

        private void DgRekordy_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgRekordyTableView, e);
        }

        private void TxtIdentyfikatorObiektu_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.UruchomEksprotPoSkanieNumeruExecute();
                // The id box is reset to "0" rather than emptied, unlike the number box; Handled
                // stops the Enter from going further.
                TxtIdentyfikatorObiektu.Text = "0";
                TxtIdentyfikatorObiektu.Focus();
                e.Handled = true;
            }
        }

        private void TxtNumerObiektu_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.UruchomEksprotPoSkanieNumeruExecute();
                TxtNumerObiektu.Text = "";
                TxtNumerObiektu.Focus();
                e.Handled = true;
            }
        }

        private void dgRekordy_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgEtykietatorRekordy, e);
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            var sciezka = Path.Combine(ParametryEtykietatora.Instance.Ustawienia.KatalogInicjalny, LAYOUT);
            dgEtykietatorRekordy.SaveLayoutToXml(sciezka);
        }

        private void DgEtykietatorRekordy_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            var sciezka = Path.Combine(ParametryEtykietatora.Instance.Ustawienia.KatalogInicjalny, LAYOUT);
            // The layout is restored only if the file exists, and again every time ItemsSource
            // changes.
            if (File.Exists(sciezka))
            {
                dgEtykietatorRekordy.RestoreLayoutFromXml(sciezka);
            }
        }


        /// <summary>
        /// Used by zaznaczoneWszystkie_Checked as the value written to every visible row.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            var context = (EtykietatorViewModel) DataContext;
            // Only visible indexes are walked, so rows hidden by filtering keep their own mark;
            // the column name comes from the view model's ZAZNACZ.
            for (int i = 0; i < dgEtykietatorRekordy.VisibleRowCount; i++)
            {
                var rowHandle = dgEtykietatorRekordy.GetRowHandleByVisibleIndex(i);
                dgEtykietatorRekordy.SetCellValue(rowHandle, context.ZAZNACZ, CzyZaznaczoneWszystkie);
            }
        }

        private void DgEtykietatorRekordy_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                object focusedRow = dgEtykietatorRekordy.GetFocusedRow();
                if (focusedRow == null)
                    return;

                // Rows are expected to be DataRowView, and the cast expects ZAZNACZ to hold a
                // bool; the value is flipped directly on the row.
                System.Data.DataRowView rowView = (System.Data.DataRowView) focusedRow;
                rowView.Row["ZAZNACZ"] = !(bool) rowView.Row["ZAZNACZ"];
            }
        }

        private void TxtNumerReferencyjny_OnKeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key != Key.Return)
                return;

            // The box is cleared and refocused even when the action cannot run, so a rejected scan
            // does not stay in it.
            if (_vm.CanUruchomEksportPoNumerzeReferencyjnymExecute())
            {
                _vm.UruchomEksportPoNumerzeReferencyjnymExecute();
            }
            TxtNumerReferencyjny.Text = "";
            TxtNumerReferencyjny.Focus();
            e.Handled = true;
        }

        private void TxtNumerReferencyjnyKompletacja_OnKeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key != Key.Return)
                return;

            // As with the reference box, completion runs only when allowed, but the box is always
            // cleared and refocused.
            if (_vm.CanKompletujPoNumerzeReferencyjnymExecute())
            {
                _vm.KompletujPoNumerzeReferencyjnymExecute();
            }
            TxtNumerReferencyjnyKompletacja.Text = "";
            TxtNumerReferencyjnyKompletacja.Focus();
            e.Handled = true;
        }
    }
}

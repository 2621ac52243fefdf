/*
 * Code-behind for the registration grid. It restores and saves the grid layout under a fixed file
 * name, fills the unbound column through the grid helper, and focuses the IloscBrakujaca cell of
 * the first row whenever the data changes. It also validates entered quantities, marks a row as
 * Brak once its quantity is edited, and lets Return or Space on the Brak button run the view
 * model's command.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// Interaction logic for RejestracjaStanuPozycjiView.xaml
    /// </summary>
    public partial class RejestracjaStanuPozycjiView : UserControl
    {
        private const string LAYOUT = "dgMagazynRejestracjaStanuPozycji.xml";

        public RejestracjaStanuPozycjiView()
        {
            InitializeComponent();
            GridControllHelpers.RestoreLayout(dgRejestracjaStanuPozycji, LAYOUT);

            

        }

        private void DgRejestracjaStanuPozycji_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgRejestracjaStanuPozycji,e);
        }


        private void GridViewBase_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var model = (RejestracjaStanuPozycjiViewModel)this.DataContext;

            // Any edit of IloscBrakujaca sets the row's Stan to Brak, even when the new value is
            // zero. Rows must be PozycjaKompletacjiZapis, or the cast throws.
            if (e.Column.FieldName == "IloscBrakujaca")
            {
                var row = (PozycjaKompletacjiZapis)e.Row;
                row.Stan = ModelSTD.MAGAZYN.ENUMS.StanKompletacjiPozycji.Brak;
            }
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(dgRejestracjaStanuPozycji,LAYOUT);
        }

        private void BtnBrak_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                var viewModel = (RejestracjaStanuPozycjiViewModel)this.DataContext;

                // Calling the methods directly bypasses the command binding, so the can-execute
                // check is repeated here.
                if (viewModel.CanOznaczJakoBrakTowaruExecute())
                {
                    viewModel.OznaczJakoBrakTowaruExecute();
                }
            }
        }

        private void DgRejestracjaStanuPozycji_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            dgRejestracjaStanuPozycjiTableView.Focus();

            var barcodeColumn = dgRejestracjaStanuPozycji.Columns.FirstOrDefault(x => x.FieldName == "IloscBrakujaca");
            
            // Visible index 0 is the top row as currently sorted and filtered, so the caret lands
            // on its IloscBrakujaca cell, ready for typing.
            var handle = dgRejestracjaStanuPozycji.GetRowHandleByVisibleIndex(0);

            dgRejestracjaStanuPozycjiTableView.FocusedRowHandle = handle;
            dgRejestracjaStanuPozycjiTableView.FocusedColumn = barcodeColumn;
        }

        private void GcBraki_OnValidate(object sender, GridCellValidationEventArgs e)
        {
            decimal valueout;

            // The accepted range is 0 to the position's Ilosc, inclusive. With Ilosc 5, both 0 and
            // 5 pass, 6 and -1 get the range message, and non-numeric or missing input gets the
            // parse message.
            if (e.Value != null && decimal.TryParse(e.Value.ToString(), out valueout))
            {
                var wynik = e.CellValue;
                var liczbaSztukDoKompletacji = ((PozycjaKompletacji)e.Row).Ilosc;

                if (valueout >= 0 && valueout <= liczbaSztukDoKompletacji)
                {
                    e.IsValid = true;
                    return;
                }

                e.IsValid = false;
                e.ErrorContent = "Liczba musi być większa równa zeru i mniejsza równa liczbie sztuk do kompletacji";
                return;
            }

            e.IsValid = false;
            e.ErrorContent = "Wprowadź poprawną liczbę";
        }
    }
}

/*
 * Code-behind of the picking window, driven by typed or scanned codes. Return in the add box calls
 * KompletujProduktExecute and Return in the removal box calls UsunProduktExecute on the view model
 * from the constructor. The text is first compared with the view model's two switch codes, and a
 * match only moves focus. The main grid's layout is read from the settings folder at startup and
 * saved by a button.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.COMMON.KONTROLKI;
using DorvaTor.View.COMMON.OKNA;

namespace DorvaTor.View.KOMPLETACJA
{
    public partial class KompletacjaView
    {
        /// <summary>
        /// The same file name is used for the restore in the constructor and the save in
        /// BZapiszWyglad_OnClick, so both resolve to one path in the settings folder.
        /// </summary>
        private const string LAYOUT = "dgZgrupowanePozycjeKompletacji.xml";
        private KompletacjaViewModel _vm;

        public KompletacjaView(KompletacjaViewModel vm)
        {
            InitializeComponent();
            _vm = vm;

            DataContext = vm;

            KodProduktuDoKompletacji.Focus();
            String layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // With no saved file, the grid keeps the layout defined in XAML.
            if (File.Exists(layout))
            {
                dgZgrupowanePozycjeKompletacji.RestoreLayoutFromXml(layout);
            }
        }

        private void KodProduktuDoKompletacji_OnKeyUp(object sender, KeyEventArgs e)
        {
            // This is cleared on every key release, not only on Return.
            _vm.KodProduktuDoKompletacjiAktywny = false;
            if (e.Key == Key.Return)
            {
                // A switch code is consumed here: it only moves focus and is never passed on as a
                // product code.
                if (!SprawdzCzyKodyPrzejscia(KodProduktuDoKompletacji.Text))
                {
                    _vm.KompletujProduktExecute();
                    KodProduktuDoKompletacji.Focus();
                }

                // The box is emptied whether or not the text was a switch code, ready for the next
                // entry.
                KodProduktuDoKompletacji.Text = string.Empty;
                e.Handled = true;
            }
        }

        private void KodProduktuDoUsuniecia_OnKeyUp(object sender, KeyEventArgs e)
        {
            _vm.KodProduktuDoKompletacjiAktywny = false;
            if (e.Key == Key.Return)
            {
                if (!SprawdzCzyKodyPrzejscia(KodProduktuDoUsuniecia.Text))
                {
                    _vm.UsunProduktExecute();
                    KodProduktuDoUsuniecia.Focus();
                }

                KodProduktuDoUsuniecia.Text = string.Empty;
                e.Handled = true;
            }
        }

        private bool SprawdzCzyKodyPrzejscia(string text)
        {
            // The removal code is checked first, so if both codes are equal the removal box wins.
            if (_vm.KodUsuwania == text)
            {
                KodProduktuDoUsuniecia.Focus();
                return true;
            }
           
            if (_vm.KodDodawania == text)
            {
                KodProduktuDoKompletacji.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A Return released elsewhere in the window puts focus back on the add box. The two code
        /// boxes mark their Return as handled, so their own focus moves stand.
        /// </summary>
        private void KompletacjaView_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                KodProduktuDoKompletacji.Focus();
            }
        }

        private void BZapiszWyglad_OnClick(object sender, RoutedEventArgs e)
        {
            String layout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            dgZgrupowanePozycjeKompletacji.SaveLayoutToXml(layout);
        }

        private void DgZgrupowanePozycjeKompletacji_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgZgrupowanePozycjeKompletacji, e);
        }

        private void DgZgrupowanePozycjeNadmiarowe_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgZgrupowanePozycjeNadmiarowe, e);
        }

        private void DgZgrupowanePozycjeTableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            var hitResult = e.HitInfo as TableViewHitInfo;
            // The photo viewer opens only when the double-click lands on the thumbnail column of a
            // selected row that has a picture; the dialog is modal and owned by this window.
            if (dgZgrupowanePozycjeKompletacji.SelectedItem != null && hitResult.Column == colMiniaturka)
            {
                var zg = (ZgrupowanaPozycjaKompletacji)dgZgrupowanePozycjeKompletacji.SelectedItem;
                if (zg.Miniatura != null)
                {
                    var okno = new PrzegladarkaZdjec(zg.Miniatura)
                    {
                        Owner = this
                    };
                    okno.ShowDialog();
                }
            }
        }
    }
}

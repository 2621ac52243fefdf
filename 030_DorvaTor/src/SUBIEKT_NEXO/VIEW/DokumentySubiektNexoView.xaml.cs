/*
 * Displays a list of documents in a DevExpress grid and forwards the user's actions to
 * DokumentySubiektNexoViewModel, which also serves as the DataContext. The constructor adds
 * unbound grid columns for custom fields when a connection exists, restores the saved grid layout
 * and binds the shortcuts configured in the current profile. Text boxes react only to Enter: they
 * call a view-model export or completion method and then refocus the same box so the next value
 * can be typed or scanned. Custom-field cell values are read per row from the view model's
 * WyswietloneDokumenty, and closing the host window calls ZamknijSfere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using DevExpress.Data;
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy DokumentySubiektNexoView.xaml
    /// </summary>
    public partial class DokumentySubiektNexoView : UserControl

    {

        #region Atrybuty

        /// <summary>
        /// File name used both by RestoreLayout in the constructor and by the two save handlers, so
        /// a layout saved here is the one loaded next time.
        /// </summary>
        private const string LAYOUT = "dgDokumentySubiektNexo.xml";
        private DokumentySubiektNexoViewModel _vm;
        private IBazaUstawien _bazaUstawien;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IHistoriaDaneUzytkownika _uzytkownicy;

        #endregion Atrybuty


        #region Właściwości

        /// <summary>
        /// Value that zaznaczoneWszystkie_Checked writes into the Zaznaczony cell of every visible
        /// row.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }

        #endregion Właściwości


        #region Konstruktory


        /// <summary>
        /// InitializeComponent runs first so the named grid and text boxes exist, and _vm is set
        /// before the custom-field block and the shortcut bindings, which both read it.
        /// </summary>
        public DokumentySubiektNexoView(DokumentySubiektNexoViewModel vm, IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService, IHistoriaDaneUzytkownika uzytkownicy)
        {
            InitializeComponent();
            // Subscribing in Loaded rather than here matters because Window.GetWindow returns null
            // until the control is placed inside a window.
            Loaded += UserControl1_Loaded;
            _bazaUstawien = bazaUstawien;
            _windowService = windowService;
            _messageService = messageService;
            _uzytkownicy = uzytkownicy;
            DataContext = vm;
            _vm = vm;
            //Tworzy dodatkowe kolumny w tabeli dla pól wlasnych z listy
            if (_vm.CzyJestPolaczenieDoSubiektNexo)
            {
                // Definitions are requested only when the view model reports a connection, and
                // columns are added only if at least one definition comes back.
                var poleWlasnes2Nexo = _vm.PobierzDefinicjePolWlasnychDoWyswietlenia();
                if (poleWlasnes2Nexo.Any())
                {
                    // Counts the distinct source tables: for example, fields from tables A, A and
                    // B give 2, so headers show NazwaKolumny; fields from a single table give 1,
                    // so headers show NazwaPola.
                    var liczbaTableiZKtorychPobranoPole =poleWlasnes2Nexo.Select(x=>x.NazwaTabeli).Distinct().Count();
                    DodajKolumnyZPolami( poleWlasnes2Nexo, liczbaTableiZKtorychPobranoPole == 1);
                }

            }
            // Runs after the custom columns are added, so the restored layout is applied to a grid
            // that already contains them.
            GridControllHelpers.RestoreLayout(dgDokumentySubiektNexo, LAYOUT, RodzajUstawienia.SubiektNexoDokumentyLayout, bazaUstawien);
            PrzypisaneSkrotyKlawiszowe skroty = bazaUstawien.PobierzUstawienieAktualnegoProfilu<PrzypisaneSkrotyKlawiszowe>(RodzajUstawienia.SkrotyKlawiszowe);
            // A null setting means the profile stores no shortcuts, and no key bindings are added.
            if (skroty != null) PrzypiszSkrotyKlawiszowe(skroty);
        }

        /// <summary>
        /// Adds one unbound string column per custom field whose column name is not yet in the
        /// grid, so duplicate names in the list, or names matching existing columns, produce no
        /// extra column; cell values come from DgDokumentySubiektNexo_OnCustomUnboundColumnData.
        /// </summary>
        private void DodajKolumnyZPolami(List<PoleWlasne2Nexo> polaWlasneDoWyswietlenia, bool stosujNazwyPolJakoNazwakolumny)
        {
            foreach (PoleWlasne2Nexo pole in polaWlasneDoWyswietlenia)
            {
                if (!dgDokumentySubiektNexo.Columns.Any(x=>x.FieldName== pole.NazwaKolumny))
                {
                    dgDokumentySubiektNexo.Columns.Add(new GridColumn()
                    {
                        FieldName = pole.NazwaKolumny,
                        UnboundType = UnboundColumnType.String,
                        Header = stosujNazwyPolJakoNazwakolumny ? pole.NazwaPola : pole.NazwaKolumny
                    });

                }

            }
        }
        #endregion Konstruktory


        #region Metody

        private void PrzypiszSkrotyKlawiszowe(PrzypisaneSkrotyKlawiszowe skroty)
        {
            // Each function is looked up with FirstOrDefault, so only its first configured
            // shortcut is bound and a function with no entry gets no binding.
            var pobierz = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoPobranieDokumentow);
            if (pobierz != null)
                InputBindings.Add(new KeyBinding(_vm.PobierzDokumenty, new KeyGesture(pobierz.Skrot.Klawisz, pobierz.Skrot.Modyfikatory)));
            var drukuj = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoDrukujDokument);
            if (drukuj != null)
                InputBindings.Add(new KeyBinding(_vm.DrukujWybranyDokument, new KeyGesture(drukuj.Skrot.Klawisz, drukuj.Skrot.Modyfikatory)));
            var focusNumer = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoFocusNumerDokumentu);
            if (focusNumer != null)
                InputBindings.Add(new KeyBinding(NumerFocus, new KeyGesture(focusNumer.Skrot.Klawisz, focusNumer.Skrot.Modyfikatory)));
            var focusKompletacja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoFocusNumerDokumentuDoKompletacji);
            if (focusKompletacja != null)
                InputBindings.Add(new KeyBinding(KompletacjaFocus, new KeyGesture(focusKompletacja.Skrot.Klawisz, focusKompletacja.Skrot.Modyfikatory)));
            var focusDodajDoBufora = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoKompletacjaWybranego);
            if (focusDodajDoBufora != null)
                InputBindings.Add(new KeyBinding(_vm.KompletujWybranyDokument, new KeyGesture(focusDodajDoBufora.Skrot.Klawisz, focusDodajDoBufora.Skrot.Modyfikatory)));
            var focusPrzygoronLV = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoPrzygotujZbiorczo);
            if (focusPrzygoronLV != null)
                InputBindings.Add(new KeyBinding(_vm.PrzygotujListyZbiorczo, new KeyGesture(focusPrzygoronLV.Skrot.Klawisz, focusPrzygoronLV.Skrot.Modyfikatory)));
            var focuseksportujWybrany = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoEksportWybranego);
            if (focuseksportujWybrany != null)
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(focuseksportujWybrany.Skrot.Klawisz, focuseksportujWybrany.Skrot.Modyfikatory)));
            var focuseksportujWybranyEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == ModelSTD.COMON.ENUMS.FunkcjaSkrotu.SubiektNexoEksportWybranegoEdycja);
            if (focuseksportujWybranyEdycja != null)
                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(focuseksportujWybranyEdycja.Skrot.Klawisz, focuseksportujWybranyEdycja.Skrot.Modyfikatory)));
            // Every binding on F5, whatever function it triggers, is also added to the table
            // view's own InputBindings so the key works while the grid has focus.
            foreach (KeyBinding i in InputBindings)
            {
                if (i.Key == Key.F5)
                {
                    dgDokumentySubiektNexoTableView.InputBindings.Add(i);
                }
            }

        }

        /// <summary>
        /// The expression body builds a new RelayCommand on every read; it is read once, when the
        /// shortcut is bound.
        /// </summary>
        private ICommand NumerFocus => new RelayCommand(NumerFocusExecute, CanNumerFocusExecute);

        private bool CanNumerFocusExecute()
        {
            return true;
        }

        public void NumerFocusExecute()
        {
            TxtNumerDokumentu.Focus();
        }
        private ICommand KompletacjaFocus => new RelayCommand(KompletacjaFocusExecute, CanKompletacjaFocusExecute);

        private bool CanKompletacjaFocusExecute()
        {
            return true;
        }

        public void KompletacjaFocusExecute()
        {
            txtNumerDokumentuDoKompletacji.Focus();
        }

        /// <summary>
        /// Kontroluj runs before saving; if it throws, as TbWidocznoscUstawien_OnClick expects it
        /// can, the layout file is left unchanged.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoZapisywanieWygladuTabeli);
            GridControllHelpers.SaveLayout(dgDokumentySubiektNexo, LAYOUT);
        }

        /// <summary>
        /// Only Enter triggers the export by number; unlike the completion boxes, the typed number
        /// is kept in the box.
        /// </summary>
        private void txtNumerDokumentu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.EksportDokumentPoNumerze();
                TxtNumerDokumentu.Focus();
            }
        }

        private void txtNumerOryginalu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.EksportDokumentuPoNumerzeOryginalu();
                TxtNumerOryginalu.Focus();
            }

        }

        private void DgDokumentySubiektNexo_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDokumentySubiektNexoTableView, e);
        }

        /// <summary>
        /// The Can check guards the completion, but the box is cleared and refocused whether or not
        /// completion ran, ready for the next number.
        /// </summary>
        private void TxtNumerDokumentuDoKompletacji_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (_vm.CanKompletujDokumentPoNumerzeDokumentuExecute(txtNumerDokumentuDoKompletacji.Text))
                {
                    _vm.KompletujDokumentPoNumerzeDokumentuExecute(txtNumerDokumentuDoKompletacji.Text);
                }
                txtNumerDokumentuDoKompletacji.Text = string.Empty;
                txtNumerDokumentuDoKompletacji.Focus();
            }
        }

        /// <summary>
        /// Same flow as the document-number box, but completion is looked up by the list number.
        /// </summary>
        private void TxtNumerListuDoKompletacji_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (_vm.CanKompletujDokumentPoNumerzeListuExecute(TxtNumerListuDoKompletacji.Text))
                {
                    _vm.KompletujDokumentPoNumerzeListuExecute(TxtNumerListuDoKompletacji.Text);
                }
                TxtNumerListuDoKompletacji.Text = string.Empty;
                TxtNumerListuDoKompletacji.Focus();
            }
        }

        /// <summary>
        /// Only the exact Control modifier counts, so Ctrl+Shift+wheel scrolls normally; marking
        /// the event handled stops the grid from scrolling while the text size changes.
        /// </summary>
        private void DgDokumentySubiektNexoTableView_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                GridControllHelpers.ZmienWielkoscLiter(dgDokumentySubiektNexo, e.Delta);
                e.Handled = true;
            }
        }
        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Closing += Window_Closing;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Ties the view model's ZamknijSfere to the closing of the window that hosts this
            // control.
            _vm.ZamknijSfere();
        }

        private void MiZapiszLayoutJako_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The permission check precedes loading user data, so a denied user never reaches the
            // save dialog.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoZapisywanieWygladuTabeliDoBazy);
            List<DaneUzytkownika> daneUzytkowników = _uzytkownicy.PobierzDaneUzytkownikow();
            GridControllHelpers.SaveLayout(dgDokumentySubiektNexo, LAYOUT, RodzajUstawienia.SubiektNexoDokumentyLayout, _bazaUstawien, _windowService, _messageService, daneUzytkowników);
        }

        /// <summary>
        /// On a right-click over a cell, the clicked row becomes the focused row, so menu commands
        /// act on it; the cast to GridCellMenuInfo is done only for RowCell menus.
        /// </summary>
        private void DgDokumentySubiektNexoTableView_OnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            GridControllHelpers.SprawdzUkryjColumnChooser(e, FunkcjaAplikacji.SubiektNexoUkrywaniePokazywanieKolumnWTabeli);
            if (e.MenuType == GridMenuType.RowCell)
            {
                var info = (GridCellMenuInfo)e.MenuInfo;
                var gv = (TableView)sender;
                gv.FocusedRowHandle = info.Row.RowHandle.Value;
            }
        }

        private void TbWidocznoscUstawien_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoUstawienia);
            }
            catch (Exception)
            {
                // The toggle is reset before rethrowing, so it does not stay checked when the
                // permission check fails.
                tbWidocznoscUstawien.IsChecked = false;
                throw;
            }
        }

        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Walks visible indices only, so rows hidden by filtering or collapsed groups keep
            // their current Zaznaczony value.
            for (int i = 0; i < dgDokumentySubiektNexo.VisibleRowCount; i++)
            {
                var handle = dgDokumentySubiektNexo.GetRowHandleByVisibleIndex(i);
                dgDokumentySubiektNexo.SetCellValue(handle, "Zaznaczony", CzyZaznaczoneWszystkie);
            }

        }

        private void DgDokumentySubiektNexo_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgDokumentySubiektNexo, e);
            // The row-number column is handled by the helper alone and skips the custom-field
            // lookup.
            if (e.Column.FieldName == GridControllHelpers.NAZWA_KOLUMNY_LP)
            {
                GridControllHelpers.OdswiezLiczbePorzadkowa(dgDokumentySubiektNexo, e);
                return;
            }
            if (e.IsGetData && PolaWlasne2NexoHelpers.CzyNazwaKolumnyPola(e.Column.FieldName))
            {

                // ListSourceRowIndex indexes WyswietloneDokumenty directly, so that list must be
                // in the same order as the grid's data source.
                DokumentSubiektNexo dokument = _vm.WyswietloneDokumenty[e.ListSourceRowIndex];
                // A document without custom fields leaves e.Value unset, so the cell stays empty.
                if (dokument?.PolaWlasne2 == null)
                    return;
                e.Value = dokument.PolaWlasne2.GetWartoscPoNazwieKolumny(e.Column.FieldName);
            }
        }

        private void DgDokumentySubiektNexo_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Space flips Zaznaczony on the focused row; when no row is focused, GetFocusedRow
                // gives null and nothing changes.
                DokumentSubiektNexo focusedRow = (DokumentSubiektNexo)dgDokumentySubiektNexo.GetFocusedRow();
                if (focusedRow != null)
                    focusedRow.Zaznaczony = !focusedRow.Zaznaczony;
            }
        }

        private void TxtListDoDokumentuPoPoluWlasnym_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
                return;
            // Only Enter starts the export; the box is then cleared and refocused for the next
            // value.
            _vm.EksportDokumentuPoPoluWlasnym();
            TxtListDoDokumentuPoPoluWlasnym.Text = string.Empty;
            TxtListDoDokumentuPoPoluWlasnym.Focus();
        }

        private void TxtZawartoscPolaDoKompletacji_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
                return;
            // As with the other completion boxes, the field is cleared and refocused even when the
            // Can check fails.
            if (_vm.CanKompletujDokumentPoZawartosciPolaWlasnegoExecute())
            {
                _vm.KompletujDokumentPoZawartosciPolaWlasnegoExecute();
            }
            TxtZawartoscPolaDoKompletacji.Text = string.Empty;
            TxtZawartoscPolaDoKompletacji.Focus();
        }

        private void BWyczyscNosnik_OnClick(object sender, RoutedEventArgs e)
        {

            // An empty or whitespace-only barcode shows an error and stops before the view model
            // is asked anything.
            if (string.IsNullOrWhiteSpace(TxtKodKreskowyNosnika.Text))
            {
                DXMessageBox.Show("Brak wpisanego kodu kreskowego nośnika", "Czyszczenie", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Focus returns to the barcode box only when clearing actually ran; if the Can check
            // fails, nothing further happens.
            if (_vm.CanWyczyscNosnikExecute())
            {
                _vm.WyczyscNosnikExecute();
                TxtKodKreskowyNosnika.Focus();
            }
        }


        #endregion Metody
    }

}

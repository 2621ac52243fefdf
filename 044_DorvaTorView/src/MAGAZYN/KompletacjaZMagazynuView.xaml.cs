/*
 * Code-behind for a warehouse order-picking screen with two DevExpress grids: a document list and
 * a product list, both bound to the supplied view model. The user types or scans a list number or
 * a document number, and the text is passed to the view model. The same layout file names from the
 * module settings are used to save and restore both grids, so a saved layout comes back whenever a
 * grid's items source changes. Keyboard shortcuts from the view model are turned into input
 * bindings once, in the constructor. The view model is disposed when the hosting window closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.MAGAZYN
{
    public partial class KompletacjaZMagazynuView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Settings store that receives the view model's settings when the layout is saved,
        /// including the left panel width.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private KompletacjaZMagazynuViewModel _vm;
        private IUstawieniaModuluDlaZrodla _ustawieniaModuluDlaZrodla;
        /// <summary>
        /// Holds the file names for both grids; saving and restoring read the same names, so a
        /// restored layout matches the saved one.
        /// </summary>
        private NazwyPlikowZLayoutem _nazwyPlikowZLayoutem;

        public KompletacjaZMagazynuView(KompletacjaZMagazynuViewModel vm, IBazaUstawienPlikowych bazaUstawienPlikowych, IUstawieniaModuluDlaZrodla ustawieniaModuluDlaZrodla)
        {
            // Must run first, because the lines below use the column definition and grids created
            // from XAML.
            InitializeComponent();
            // Subscribing to the window's Closing event waits for Loaded, since the control has no
            // host window inside the constructor.
            Loaded += UserControl1_Loaded;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _ustawieniaModuluDlaZrodla = ustawieniaModuluDlaZrodla;
            _vm = vm;
            DataContext = _vm;
            // Applies the panel width that was last stored by the save-layout handler.
            KolumnaDokumentow.Width = new GridLength(_vm.Ustawienia.SzerokoscLewegoPanelu);
            _nazwyPlikowZLayoutem = _ustawieniaModuluDlaZrodla.NazwyPlikowZLayoutem;

            // Without configured shortcuts, no input bindings are added.
            if (_vm.Skroty != null)
            {
                PrzypiszSkrotyKlawiszowe(_vm.Skroty);
            }
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            // The permission check comes before either layout or the settings are written.
            KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaZapisLayotu);
            GridControllHelpers.SaveLayout(dgKompletacjaZMagazynuDokumenty, _nazwyPlikowZLayoutem.Dokumenty);
            GridControllHelpers.SaveLayout(dgKompletacjaZMagazynuProdukty, _nazwyPlikowZLayoutem.Towary);

            // The width is cast to int, so the fraction is dropped, e.g. 250.7 is stored as 250.
            _vm.Ustawienia.SzerokoscLewegoPanelu = (int)KolumnaDokumentow.Width.Value;
            _bazaUstawienPlikowych.DoPliku(_vm.Ustawienia);
        }

        private void StartZestawienia_OnClick(object sender, RoutedEventArgs e)
        {
            // Builds the report from the products grid's current view and opens it in a ribbon
            // print preview hosted by this control.
            var report = new XtraReport1(dgKompletacjaZMagazynuProdukty.View, "1/ZK/2018");
            DevExpress.Xpf.Printing.PrintHelper.ShowRibbonPrintPreview(this, report);
        }


        private void DgKompletacjaZMagazynuDokumenty_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            // Runs each time the document source is replaced, so the saved layout is applied again
            // and the first row becomes current.
            GridControllHelpers.RestoreLayout(dgKompletacjaZMagazynuDokumenty, _nazwyPlikowZLayoutem.Dokumenty);
            dgKompletacjaZMagazynuDokumentyTableView.MoveFirstRow();
        }

        private void DgKompletacjaZMagazynuProdukty_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.RestoreLayout(dgKompletacjaZMagazynuProdukty, _nazwyPlikowZLayoutem.Towary);
        }

        private void BOtworzPanelUstawien_OnClick(object sender, RoutedEventArgs e)
        {
            // When the check fails, the toggle is reset and the control call is made; the panel
            // toggling below still runs afterwards.
            var result = KontrolaUprawnieniaUzytkownika.Sprawdz(_ustawieniaModuluDlaZrodla.FunkcjaDostepnoscUstawien);
            if (result == false)
            {
                bOtworzPanelUstawien.IsChecked = false;
                KontrolaUprawnieniaUzytkownika.Kontroluj(_ustawieniaModuluDlaZrodla.FunkcjaDostepnoscUstawien);
            }

            // Works as a toggle: an empty host gets a fresh settings panel from the view model,
            // and a filled host is cleared. Each opening therefore builds a new panel instance.
            if (PanelUstawien.Children.Count == 0)
            {
                var panelUstawien = _vm.UstawieniaZrodla.GetPanelUstawien();
                PanelUstawien.Children.Add(panelUstawien);
            }
            else
            {
                PanelUstawien.Children.Clear();
            }
        }

        private void DgKompletacjaZMagazynuProdukty_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            // Supplies the unbound ordinal column for each row through the shared helper.
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgKompletacjaZMagazynuProdukty, e);
        }

        private void DgKompletacjaZMagazynuDokumenty_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            // Same ordinal-number handling as in the products grid.
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgKompletacjaZMagazynuDokumenty, e);
        }

        private void BWyswietlListeMagazynowa_OnClick(object sender, RoutedEventArgs e)
        {
            // After the list number is sent, the box is cleared and refocused so the next scan can
            // be typed straight in.
            _vm.WyswietlListeExecute(txtNumerListy.Text);
            txtNumerListy.Text = String.Empty;
            txtNumerListy.Focus();
        }

        private void TxtNumerListy_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the list box does the same as the button. No can-execute check is made
            // here.
            if (e.Key == Key.Return)
            {
                _vm.WyswietlListeExecute(txtNumerListy.Text);
                txtNumerListy.Text = String.Empty;
                txtNumerListy.Focus();
            }
        }

        private void TxtNumerDokumentu_OnKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter only acts when the view model accepts the number; if it is rejected, the text
            // stays in the box for correction.
            if (e.Key == Key.Return && _vm.CanWyswietlDokumentExecute(txtNumerDokumentu.Text))
            {
                _vm.WyswietlDokumentExecute(txtNumerDokumentu.Text);
                txtNumerDokumentu.Text = String.Empty;
                txtNumerDokumentu.Focus();
            }
        }

        private void BWyswietlDokument_OnClick(object sender, RoutedEventArgs e)
        {
            if (_vm.CanWyswietlDokumentExecute(txtNumerDokumentu.Text))
            {
                _vm.WyswietlDokumentExecute(txtNumerDokumentu.Text);
                txtNumerDokumentu.Text = String.Empty;
                txtNumerDokumentu.Focus();
            }
        }

        private void PrzypiszSkrotyKlawiszowe(PrzypisaneSkrotyKlawiszowe skroty)
        {
            // Each shortcut is found by the function id held in the module settings.
            // FirstOrDefault means the first match wins on duplicates, and a function with no
            // match gets no binding.
            var skrotPobranieDokumentow = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotPobranieDokumentow);
            if (skrotPobranieDokumentow != null)
            {
                InputBindings.Add(new KeyBinding(_vm.PobierzDokumenmty, new KeyGesture(skrotPobranieDokumentow.Skrot.Klawisz, skrotPobranieDokumentow.Skrot.Modyfikatory)));
            }

            var skrotWydruk = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotWydruk);
            if (skrotWydruk != null)
            {
                // The products grid is passed as the command parameter so the print command knows
                // which grid to print.
                InputBindings.Add(new KeyBinding(_vm.DrukujRaport, new KeyGesture(skrotWydruk.Skrot.Klawisz, skrotWydruk.Skrot.Modyfikatory))
                {
                    CommandParameter = dgKompletacjaZMagazynuProdukty,
                });
            }

            var skrotUsunStan = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotUsunStan);
            if (skrotUsunStan != null)
            {
                InputBindings.Add(new KeyBinding(_vm.UsunStanDokumentow, new KeyGesture(skrotUsunStan.Skrot.Klawisz, skrotUsunStan.Skrot.Modyfikatory)));
            }

            var skrotZmianaStanuWydano = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotZmianaStanuWydano);
            if (skrotZmianaStanuWydano != null)
            {
                // The three state shortcuts share one command and differ only by the parameter,
                // which is the enum member name as a string.
                InputBindings.Add(new KeyBinding(_vm.ZmienStanDokumentow, new KeyGesture(skrotZmianaStanuWydano.Skrot.Klawisz, skrotZmianaStanuWydano.Skrot.Modyfikatory))
                {
                    CommandParameter = StanKompletacjiDokumentu.Wydano.ToString()
                });

            }

            var skrotZmianaStanuSkompletowano = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotZmianaStanuSkompletowano);
            if (skrotZmianaStanuSkompletowano != null)
            {
                InputBindings.Add(new KeyBinding(_vm.ZmienStanDokumentow, new KeyGesture(skrotZmianaStanuSkompletowano.Skrot.Klawisz, skrotZmianaStanuSkompletowano.Skrot.Modyfikatory))
                {
                    CommandParameter = StanKompletacjiDokumentu.Skompletowano.ToString()
                });

            }

            var skrotZmiantanuBrakTowaru = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotZmianatanuBrakTowaru);
            if (skrotZmiantanuBrakTowaru != null)
            {
                InputBindings.Add(new KeyBinding(_vm.ZmienStanDokumentow, new KeyGesture(skrotZmiantanuBrakTowaru.Skrot.Klawisz, skrotZmiantanuBrakTowaru.Skrot.Modyfikatory))
                {
                    CommandParameter = StanKompletacjiDokumentu.BrakTowaru.ToString()
                });

            }

            var skrotDoPolaSkanowaniaDokumentu = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotDoPolaSkanowaniaDokumentu);
            if (skrotDoPolaSkanowaniaDokumentu != null)
            {
                // The two focus shortcuts bind to commands defined in this view, not in the view
                // model.
                InputBindings.Add(new KeyBinding(NumerDokumentuFocus, new KeyGesture(skrotDoPolaSkanowaniaDokumentu.Skrot.Klawisz, skrotDoPolaSkanowaniaDokumentu.Skrot.Modyfikatory)));
            }

            var skrotDoPolaSkanowaniaListyMagazynowej = skroty.Skróty.FirstOrDefault(x => x.Funkcja == _ustawieniaModuluDlaZrodla.SkrotDoPolaSkanowaniaListyMagazynowej);
            if (skrotDoPolaSkanowaniaListyMagazynowej != null)
            {
                InputBindings.Add(new KeyBinding(NumerListyMagazynowejFocus, new KeyGesture(skrotDoPolaSkanowaniaListyMagazynowej.Skrot.Klawisz, skrotDoPolaSkanowaniaListyMagazynowej.Skrot.Modyfikatory)));
            }

        }

        ICommand NumerDokumentuFocus
        {
            // Each read creates a new RelayCommand whose can-execute always returns true; the
            // binding keeps the instance it received.
            get { return new RelayCommand(NumerDokumentuFocusExecute, () => true); }
        }

        public void NumerDokumentuFocusExecute()
        {
            txtNumerDokumentu.Focus();
        }

        

        ICommand NumerListyMagazynowejFocus
        {
            // Built the same way as the document-focus command, but it moves focus to the
            // list-number box.
            get { return new RelayCommand(NumerListyMagazynowejFocusExecute, () => true); }
        }

        public void NumerListyMagazynowejFocusExecute()
        {
            txtNumerListy.Focus();
        }


        private void DgKompletacjaZMagazynuProdukty_OnAutoGeneratedColumns(object sender, RoutedEventArgs e)
        {
            foreach (var item in dgKompletacjaZMagazynuProdukty.Columns)
            {
                // Decimal, Single and Double columns are the only ones that get a numeric mask
                // with two decimals, also used for display; for example, 3.14159 is shown as 3.14.
                if (item.FieldType == typeof(Decimal) ||
                    item.FieldType == typeof(Single) ||
                    item.FieldType == typeof(Double))
                {
                    item.EditSettings = new DevExpress.Xpf.Editors.Settings.TextEditSettings
                    {
                        MaskType = MaskType.Numeric,
                        Mask = "n2",
                        MaskUseAsDisplayFormat = true
                    };
                }
            }
        }

        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            // Ties the view model's lifetime to the host window, so it is disposed on close rather
            // than on unload.
            Window.GetWindow(this).Closing += Window_Closing;
            
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _vm.Dispose();
        }

        private void DgKompletacjaZMagazynuDokumentyTableView_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Equality with Control means only Ctrl alone triggers font resizing; Ctrl+Shift does
            // not. The wheel delta sets the direction and size of the change.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                GridControllHelpers.ZmienWielkoscLiter(dgKompletacjaZMagazynuDokumenty,
                    e.Delta);
                // Marking the event handled stops the grid from also scrolling with the same wheel
                // movement.
                e.Handled = true;
            }
        }

        private void DgKompletacjaZMagazynuProduktyTableView_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // Same Ctrl+wheel font resizing as the document grid, applied to the products
                // grid.
                GridControllHelpers.ZmienWielkoscLiter(dgKompletacjaZMagazynuProdukty, e.Delta);
                e.Handled = true;
            }
        }
    }
}

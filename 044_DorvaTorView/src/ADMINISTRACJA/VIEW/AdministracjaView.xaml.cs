/*
 * Code-behind for the administration screen. The constructor builds the view model and sets it as
 * the DataContext, keeps the services, and stores the history object under two interfaces: a
 * settings store and a user-data source. It then restores the saved layout of the users grid. A
 * key-up handler records a key and modifier pair into the view model's selected shortcut. Losing
 * focus saves the admin preferences, and a button saves the grid layout together with the current
 * user list.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DorvaTor.ModelSTD.LOGER;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.ADMINISTRACJA.VIEW
{

    public partial class AdministracjaView
    {
        private readonly AdministracjaViewModel _vm;
        /// <summary>
        /// Holds the same history object as _uzytkownicy, seen through its settings-store
        /// interface. Both layout restore and layout save read it.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IHistoriaDaneUzytkownika _uzytkownicy;
        private readonly string DgUzytkownicy_LAYOUT = "DgUzytkownicy_layout.xml";
        public AdministracjaView(DorvaTor.Model.HISTORIA.Historia historia, DorvaTor.Model.COMON.FiltryAplikacji filtry, string nazwaWersjaProgramu, IWindowService windowService, IMessageBoxService messageService, KonfiguracjaMetod konfiguracjaMetod, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            Loger.Instance.ZalogujInformacje("Inicjalizacja komponentów");
            this.InitializeComponent();
            Loger.Instance.ZalogujInformacje("Ładowanie DataContex");
            this._vm = new AdministracjaViewModel(historia, filtry, nazwaWersjaProgramu, windowService, messageService, konfiguracjaMetod, bazaUstawienPlikowych);
            this.DataContext = this._vm;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawien = historia;
            _uzytkownicy = historia;
            // This runs after InitializeComponent, because DgUzytkownicy only exists once the XAML
            // is loaded. It also runs after _bazaUstawien is set, because the layout is read from
            // that store.
            GridControllHelpers.RestoreLayout(this.DgUzytkownicy, DgUzytkownicy_LAYOUT, RodzajUstawienia.AdministracjaUzytkownicyLayout, _bazaUstawien);
        }

        private void TxtWybranySkrotKlawiszowyModyfikator_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Presses of a modifier key alone are ignored, so holding Ctrl and then pressing K
            // records K together with Ctrl. WPF reports Alt combinations as Key.System, so those
            // are skipped here as well.
            if (e.Key != Key.LeftAlt && e.Key != Key.RightAlt && e.Key != Key.LeftCtrl && e.Key != Key.RightCtrl && e.Key != Key.System && e.Key != Key.LWin && e.Key != Key.RWin && e.Key != Key.LeftShift && e.Key != Key.RightShift)
            {
                try
                {
                    // The gesture object itself is never used. It serves as validation: KeyGesture
                    // throws NotSupportedException for combinations it rejects, such as a plain
                    // letter with no modifier. A throw skips both writes below and ends in the
                    // message box instead.
                    var skrot = new KeyGesture(e.Key, Keyboard.Modifiers);
                    _vm.WybranySkrotKlawiszowy.ZapiszKlawisz(e.Key);
                    _vm.WybranySkrotKlawiszowy.ZapisModyfikator(Keyboard.Modifiers);
                }
                catch (System.Exception ex)
                {
                    _messageService.Show(ex.Message,"Walidacja skrótu", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            // The box is cleared on every key-up, including ignored modifier presses and failed
            // validation, so typed characters never stay in it.
            this.txtWybranySkrotKlawiszowy.Text = string.Empty;
        }

        private void ZapiszUstawieniaAdministracyjne_OnLostFocus(object sender, RoutedEventArgs e)
        {
            AdminPrefs.Instance.Zapisz();
        }

        private void UzytkownicyZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // The current user list is read fresh on each click and passed along with the layout.
            List<DaneUzytkownika> uzytkownicy = _uzytkownicy.PobierzDaneUzytkownikow();
            GridControllHelpers.SaveLayout(this.DgUzytkownicy, DgUzytkownicy_LAYOUT, RodzajUstawienia.AdministracjaUzytkownicyLayout, _bazaUstawien, _windowService, _messageService, uzytkownicy);
        }
    }
}

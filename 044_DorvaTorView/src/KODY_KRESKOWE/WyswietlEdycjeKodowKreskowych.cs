/*
 * Opens the barcode editing window for a chosen object, holding the store, message and window
 * services and the user id that each opened editor shares.
 */
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.KODY_KRESKOWE
{
    public class WyswietlEdycjeKodowKreskowych
    {
        IBazaKodowKreskowych _bazaKodow;
        IMessageBoxService _messageService;
        IWindowService _windowService;
        int _idUzytkownika;
        public WyswietlEdycjeKodowKreskowych(IBazaKodowKreskowych bazaKodow,
                IMessageBoxService messageService,
                IWindowService windowService,
                int idUzytkownika)
        {
            _bazaKodow = bazaKodow;
            _messageService = messageService;
            _windowService = windowService;
            _idUzytkownika = idUzytkownika;

        }

        /// <summary>
        /// Builds a fresh view model per call, which loads that object's codes while being
        /// constructed, then shows it; changes are stored as they are made, so nothing is returned
        /// here.
        /// </summary>
        public void DlaObiektu(TypObiektuEnum typ, long idObiektu)
        {
            var vm = new EdycjaKodowRodzajuViewModel(_bazaKodow, _messageService, _windowService, typ, idObiektu, _idUzytkownika);
            _windowService.ShowWindow(vm, "Edycja kodów");
        }
    }
}

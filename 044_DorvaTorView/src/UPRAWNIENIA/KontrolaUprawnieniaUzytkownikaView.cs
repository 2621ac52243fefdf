/*
 * Decides whether the logged-in user, or a user given by ID, may run an application function.
 * Control is switched on only when a logged-in user was supplied. With control on, a user lacking
 * the right gets a BrakUprawnienViewModel dialog shown through the window service. Access is then
 * granted only if that dialog reports both saved and authorized.
 */
namespace DorvaTor.View.UPRAWNIENIA
{
    using Model.INTERFEJSY;
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.UZYTKOWNICY;
    using ModelSTD.UZYTKOWNICY.INTERFEJSY;
    using View.UPRAWNIENIA.INTERFEJSY;
    using View.UPRAWNIENIA.VIEWMODEL;

    public class KontrolaUprawnieniaUzytkownikaView : IKontrolaUprawnieniaUzytkownikaView
    {
        private readonly IHistoriaUprawnienia _uzytkownicyPoKodzie;
        private readonly IWindowService _windowService;
        private IMessageBoxService _messageService;
        private readonly UprawnieniaUzytkownika _zalogowanyUzytkownik;

        public KontrolaUprawnieniaUzytkownikaView(IHistoriaUprawnienia uzytkownicyPoKodzie, IWindowService windowService, IMessageBoxService messageService, UprawnieniaUzytkownika zalogowanyUzytkownik)
        {
            _uzytkownicyPoKodzie = uzytkownicyPoKodzie;
            _windowService = windowService;
            _messageService = messageService;
            _zalogowanyUzytkownik = zalogowanyUzytkownik;
            // A null logged-in user leaves CzyKontrolaWlaczona false, so every check below returns
            // true early.
            if (_zalogowanyUzytkownik != null)
            {
                CzyKontrolaWlaczona = true;
            }
        }

        public bool CzyKontrolaWlaczona { get; private set; }

        public bool CzyUdzielicDostepu(FunkcjaAplikacji uruchamianaFunkcja, int idUzytkownika)
        {
            // The logged-in user's own ID reuses the permissions already held instead of fetching
            // them again.
            if (_zalogowanyUzytkownik != null && idUzytkownika == _zalogowanyUzytkownik.DaneUzytkownika.ID)
            {
                return CzyUdzielicDostepuUzytkownikowi(uruchamianaFunkcja, _zalogowanyUzytkownik);
            }
            if (idUzytkownika > 0)
            {
                var uprawnieniaUzytkownika = _uzytkownicyPoKodzie.PobierzZUprawnieniami(idUzytkownika);
                return CzyUdzielicDostepuUzytkownikowi(uruchamianaFunkcja, uprawnieniaUzytkownika);
            }
            // This is reached only for IDs of zero or less: ID 0 passes only with control off, and
            // a negative ID, or 0 with control on, is refused.
            if (idUzytkownika == 0 && !CzyKontrolaWlaczona)
                return true;
            return false;
        }

        public bool CzyUdzielicDostepu(FunkcjaAplikacji uruchamianaFunkcja)
        {
            // With control off, _zalogowanyUzytkownik is null here, but the early return in
            // CzyUdzielicDostepuUzytkownikowi happens before it is dereferenced.
            return CzyUdzielicDostepuUzytkownikowi(uruchamianaFunkcja, _zalogowanyUzytkownik);
        }

        private bool CzyUdzielicDostepuUzytkownikowi(FunkcjaAplikacji uruchamianaFunkcja, UprawnieniaUzytkownika uzytkownikWykonujacyOperacje)
        {
            // Disabled control grants everything, including the ID-based path that still fetched
            // permissions.
            if (!CzyKontrolaWlaczona)
                return true;
            if (uzytkownikWykonujacyOperacje.CzyMaUprawnieniaDo(uruchamianaFunkcja))
                return true;
            // The fallback asks for authorization of the same function; the result is read from
            // the dialog's state after ShowWindow returns.
            BrakUprawnienViewModel dialog = new BrakUprawnienViewModel(_uzytkownicyPoKodzie, uruchamianaFunkcja);
            _windowService.ShowWindow(dialog, "Uprawnienia");
            return dialog.CzyZapisany && dialog.CzyZautoryzowano;
        }
    }
}

/*
 * Identifies a user by a 13-character EAN-13 code and, once the user is found, starts the base
 * class save. Typing a code changes WpisanyKod, which re-announces the WeryfikujKod command.
 * Running that command calls Weryfikuj, which checks the code's format, looks the user up through
 * IUzytkownicyPoKodzie and fills Uzytkownik. Only then does it ask the base class whether saving
 * may go ahead. PrzedZapisem accepts the save whenever Uzytkownik is set.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Windows.Input;

namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    public class UzytkownikAutoryzacjaPoKodzieViewModel : UstawieniaViewModelBase
    {
        #region Właściwości i składowe

        #region Stałe


        #endregion Stałe

        #region Zmienne prywatne, właściwości
        private IUzytkownicyPoKodzie _uzytkownicy;

        private string wpisanyKod;
        /// <summary>
        /// Kod użytkownika do weryfikacji
        /// </summary>
        public string WpisanyKod
        {
            get { return wpisanyKod; }
            set
            {
                if (string.Equals(wpisanyKod, value, StringComparison.Ordinal)) return;
                wpisanyKod = value;
                // Announced so that bindings fetch a new command whose can-execute check sees the
                // new code.
                OnPropertyChanged(() => WeryfikujKod);
                OnPropertyChanged(() => WpisanyKod);
            }
        }

        private string wiadomosc;
        /// <summary>
        /// Wiadomość z procesu weryfikacji
        /// </summary>
        public string Wiadomosc
        {
            get { return wiadomosc; }
            set
            {
                if (string.Equals(wiadomosc, value, StringComparison.Ordinal)) return;
                wiadomosc = value;
                OnPropertyChanged(() => Wiadomosc);
            }
        }

        private Uzytkownik uzytkownik;
        /// <summary>
        /// Użytkownik wykorzystywany przez formularz
        /// </summary>
        public Uzytkownik Uzytkownik
        {
            get { return uzytkownik; }
            set
            {
                if (object.Equals(uzytkownik, value)) return;
                uzytkownik = value;
                OnPropertyChanged(() => WeryfikujKod);
                OnPropertyChanged(() => Uzytkownik);
            }
        }

        #endregion Zmienne prywatne, właściwości

        #endregion Właściwości i składowe

        #region Metody

        #region Konstruktory
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="uzytkownicy"></param>
        public UzytkownikAutoryzacjaPoKodzieViewModel( IUzytkownicyPoKodzie uzytkownicy)
        {
            _uzytkownicy = uzytkownicy;
        }
        #endregion Konstruktory

        #region Publiczne
        public ICommand WeryfikujKod
        {
            get
            {
                return new RelayCommand(
                    () => WeryfikujKodExecute(),
                    () => CanWeryfikujKodExecute());
            }
        }

        public bool CanWeryfikujKodExecute()
        {
            return !string.IsNullOrWhiteSpace(WpisanyKod);
        }

        public void WeryfikujKodExecute()
        {
            // Saves only when verification succeeds and the base class's CanZapiszExecute allows
            // it; both save calls get a null parameter.
            if (Weryfikuj() && CanZapiszExecute(null))
                ZapiszExecute(null);
        }

        public bool Weryfikuj()
        {
            // The message is cleared first so that a success leaves no text from an earlier
            // failure.
            Wiadomosc = string.Empty;
            if (string.IsNullOrWhiteSpace(WpisanyKod))
            {
                Wiadomosc = "Wpisz kod użytkownika!";
                return false;
            }

            // Length is checked before the checksum. For example, "12345" fails here with the
            // length message rather than the EAN-13 one.
            if (WpisanyKod.Length != 13)
            {
                Wiadomosc = "Kod musi mieć 13 znaków!";
                return false;
            }
            if (!Ean13.Weryfikuj(WpisanyKod))
            {
                Wiadomosc = "Wpisany kod nie jest zgodny z EAN13";
                return false;
            }

            try
            {
                // Uzytkownik is replaced only when this lookup runs. A code rejected by the checks
                // above leaves the previously found user in place.
                Uzytkownik = _uzytkownicy.PobierzUzytkownikaPoKodzie(WpisanyKod);
                if(Uzytkownik == null)
                {
                    Wiadomosc = $"Brak użytkownika z kodem: {WpisanyKod}";
                    return false;
                }

                // The returned user's Kod must match the typed code exactly; a mismatch fails
                // without setting any message.
                if (Uzytkownik.Kod != WpisanyKod)
                    return false;

                return true;
            }
            catch (Exception exc)
            {
                // Lookup failures are logged and their text shown in Wiadomosc instead of being
                // rethrown.
                Loger.Instance.ZalogujBlad($"Błąd przy weryfikacji użytkownika z kodem: {WpisanyKod}", exc);
                Wiadomosc = exc.Message;
                return false;
            }
        }

        public override bool PrzedZapisem()
        {
            if (Uzytkownik != null)
                return true;
            return false;
        }
        #endregion Publiczne

        #endregion Metody
    }
}

/*
 * Backs a login form that holds the typed login and password, an optional list of user names to
 * pick from and an optional list of work stations. It checks the credentials in PrzedZapisem, the
 * save hook it overrides. One parameterized constructor shows only the station list, and the other
 * also switches on the user list. Both store the ILogowanieUzytkownika that PrzedZapisem needs,
 * which the parameterless constructor never sets. PrzedZapisem first enforces a station choice
 * when one is required, then looks the user up by login, checks that the account is active and
 * compares the stored password hash with the hash of the typed password. Each failure leaves a
 * message in Komunikat for the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Utils;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    public class LoginViewModel : UstawieniaViewModelBase
    {

        #region Właściwości i składowe

        #region Stałe

        #endregion Stałe

        #region Zmienne prywatne, właściwości
        /// <summary>
        /// Source of user records by login. It is set only by the parameterized constructors, and
        /// PrzedZapisem calls it on every attempt that gets past the station check.
        /// </summary>
        private ILogowanieUzytkownika _historia;

        /// <summary>
        /// Holds the result of the last lookup in PrzedZapisem, including a user who was found but
        /// rejected as inactive or for a wrong password.
        /// </summary>
        private Uzytkownik _istniejacyUzytkownik;
        public Uzytkownik IstniejacyUzytkownik
        {
            get { return _istniejacyUzytkownik; }
            set
            {
                if (object.Equals(_istniejacyUzytkownik, value)) return;
                _istniejacyUzytkownik = value;
                OnPropertyChanged(() => IstniejacyUzytkownik);
            }
        }

        private bool czyWyswietlacListeUzytkownika;
        /// <summary>
        /// Określa czy wyswietlic liste użytkowników do logowania
        /// </summary>
        public bool CzyWyswietlacListeUzytkownika
        {
            get { return czyWyswietlacListeUzytkownika; }
            set
            {
                if (czyWyswietlacListeUzytkownika == value) return;
                czyWyswietlacListeUzytkownika = value;
                OnPropertyChanged(() => CzyWyswietlacListeUzytkownika);
            }
        }

        private string wpisanyLogin;
        /// <summary>
        /// Wpisany login do logowania użytkownika
        /// </summary>
        public string WpisanyLogin
        {
            get { return wpisanyLogin; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone counts as a new
                // value and raises the notification.
                if (string.Equals(wpisanyLogin, value, StringComparison.Ordinal)) return;
                wpisanyLogin = value;
                OnPropertyChanged(() => WpisanyLogin);
            }
        }

        private string wpisaneHaslo;
        /// <summary>
        /// Wpisane hasło
        /// </summary>
        public string WpisaneHaslo
        {
            get { return wpisaneHaslo; }
            set
            {
                if (string.Equals(wpisaneHaslo, value, StringComparison.Ordinal)) return;
                wpisaneHaslo = value;
                OnPropertyChanged(() => WpisaneHaslo);
            }
        }

        private string komunikat;
        /// <summary>
        /// Komunikat do ewentualnego wyświetlenia
        /// </summary>
        public string Komunikat
        {
            get { return komunikat; }
            set
            {
                if (string.Equals(komunikat, value, StringComparison.Ordinal)) return;
                komunikat = value;
                OnPropertyChanged(() => Komunikat);
            }
        }

        private ObservableCollection<string> dostepniUzytkownicy;
        /// <summary>
        /// Lista dostępnych użytkowników do logowania
        /// </summary>
        public ObservableCollection<string> DostepniUzytkownicy
        {
            get { return dostepniUzytkownicy; }
            set
            {
                if (object.Equals(dostepniUzytkownicy, value)) return;
                dostepniUzytkownicy = value;
                OnPropertyChanged(() => DostepniUzytkownicy);
            }
        }

        private bool czyWyswietlacListeStanowiskDoWyboru;
        /// <summary>
        /// Określa czy wyświetlać stanowiska pracy do wyboru
        /// </summary>
        public bool CzyWyswietlacListeStanowiskDoWyboru
        {
            get { return czyWyswietlacListeStanowiskDoWyboru; }
            set
            {
                if (czyWyswietlacListeStanowiskDoWyboru == value) return;
                czyWyswietlacListeStanowiskDoWyboru = value;
                OnPropertyChanged(() => CzyWyswietlacListeStanowiskDoWyboru);
            }
        }

        private bool czyWymagacWyboruStanowiska;
        /// <summary>
        /// Oznacza czy wymagaj wyboru stanowiska
        /// Jeśli false, to można zapisać dane bez wyboru stanowiska
        /// </summary>
        public bool CzyWymagacWyboruStanowiska
        {
            get { return czyWymagacWyboruStanowiska; }
            set
            {
                if (czyWymagacWyboruStanowiska == value) return;
                czyWymagacWyboruStanowiska = value;
                OnPropertyChanged(() => CzyWymagacWyboruStanowiska);
            }
        }

        private ObservableCollection<WartoscSlownika> dostepneStanowiskaPracy;
        /// <summary>
        /// Lista stanowisk pracy użytkownika
        /// </summary>
        public ObservableCollection<WartoscSlownika> DostepneStanowiskaPracy
        {
            get { return dostepneStanowiskaPracy; }
            set
            {
                if (object.Equals(dostepneStanowiskaPracy, value)) return;
                dostepneStanowiskaPracy = value;
                OnPropertyChanged(() => DostepneStanowiskaPracy);
            }
        }

        private WartoscSlownika wybraneStanowiskoPracy;
        /// <summary>
        /// Wybrane stanowisko pracy
        /// </summary>
        public WartoscSlownika WybraneStanowiskoPracy
        {
            get { return wybraneStanowiskoPracy; }
            set
            {
                if (object.Equals(wybraneStanowiskoPracy, value)) return;
                wybraneStanowiskoPracy = value;
                OnPropertyChanged(() => WybraneStanowiskoPracy);
            }
        }

        #endregion Zmienne prywatne, właściwości

        #endregion Właściwości i składowe

        #region Metody

        #region Konstruktory
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <summary>
        /// True once the entered login and password matched an active user.
        /// </summary>
        public bool CzyUzytkownikUwiezytelniony { get; private set; }

        public LoginViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Used when the login is typed rather than picked; the user list stays empty and hidden as
        /// Inicjalizacja left it.
        /// </summary>
        public LoginViewModel(ILogowanieUzytkownika historia,
                              List<WartoscSlownika> stanowiskaPracy,
                              bool wymagajWybourStanowiska)
        {
            Inicjalizacja();
            _historia = historia;

            DostepneStanowiskaPracy = stanowiskaPracy.ToObservableCollection();
            CzyWymagacWyboruStanowiska = wymagajWybourStanowiska;
            // The station list is shown only when at least one station exists; a null list gives
            // false through the null-conditional operator.
            CzyWyswietlacListeStanowiskDoWyboru = stanowiskaPracy?.Any() ?? false;
        }

        public LoginViewModel(ILogowanieUzytkownika historia,
                              List<string> dostepniUzytkownicy,
                              List<WartoscSlownika> stanowiskaPracy,
                              bool wymagajWybourStanowiska)
        {
            Inicjalizacja();
            _historia = historia;
            // Shows the user list so the login can be picked from dostepniUzytkownicy instead of
            // being typed.
            CzyWyswietlacListeUzytkownika = true;
            DostepniUzytkownicy = dostepniUzytkownicy.ToObservableCollection();
            DostepneStanowiskaPracy = stanowiskaPracy.ToObservableCollection();
            CzyWyswietlacListeStanowiskDoWyboru = stanowiskaPracy?.Any() ?? false;

            CzyWymagacWyboruStanowiska = wymagajWybourStanowiska;
        }

        /// <summary>
        /// Gives both lists empty collections so bindings have something to show before, or
        /// without, constructor arguments.
        /// </summary>
        private void Inicjalizacja()
        {
            DostepniUzytkownicy = new ObservableCollection<string>();
            CzyWyswietlacListeUzytkownika = false;
            DostepneStanowiskaPracy = new ObservableCollection<WartoscSlownika>();
        }

        #endregion Konstruktory


        #region Publiczne
        public override bool PrzedZapisem()
        {
            // The station check runs before any lookup. With CzyWymagacWyboruStanowiska set and no
            // station chosen, even correct credentials are refused with the message asking for a
            // station first.
            if (CzyWymagacWyboruStanowiska && WybraneStanowiskoPracy == null)
            {
                Komunikat = "Musisz najpier wybrać stanowisko!";
                return false;
            }


            // A null result means no user has that login. WpisanyLogin is passed exactly as typed,
            // with no trimming.
            IstniejacyUzytkownik = _historia.PobierzUzytkownika(WpisanyLogin);
            if (IstniejacyUzytkownik != null)
            {
                // Inactive accounts are refused before their password is even compared.
                if (IstniejacyUzytkownik.Audyt.CzyAktywny)
                {
                    // Passwords are compared as hashes. The typed password goes through the same
                    // StringUtilsStd.KonwertujNaMD5 conversion that UzytkownikViewModel applies
                    // when it saves a new password, and the result must equal Haslo exactly.
                    string hasloWpisane = ModelSTD.UTILS.StringUtilsStd.KonwertujNaMD5(WpisaneHaslo);
                    // The assignment inside the return sets CzyUzytkownikUwiezytelniony to true
                    // and returns that same value; nothing in this class sets it back to false.
                    if (IstniejacyUzytkownik.Haslo == hasloWpisane)
                        return CzyUzytkownikUwiezytelniony = true;
                    else
                        Komunikat = "Hasło jest nieprawidłowe";
                }
                else
                    Komunikat = "Użytkownik nieaktywny";
            }
            else
                Komunikat = "Użytkownik o podanym loginie nie istnieje";

            // Every failed branch reaches this line after setting Komunikat.
            return false;
        }
        #endregion Publiczne

        #endregion Metody
    }
}

/*
 * View model for a dialog in which a user, identified by a typed code, authorizes one application
 * function. The constructor resolves the function's description from WszystkieFunkcje. Entering a
 * code enables WeryfikujKod, which looks the user up through IHistoriaUprawnienia and accepts
 * administrators outright. Other users are checked against their function list. In each case the
 * command sets CzyZautoryzowano and KomentarzWeryfikacji, clears the code, and on success tries
 * the base class save if CanZapiszExecute allows it. PrzedZapisem blocks saving until
 * authorization has succeeded.
 */
namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.LOGER;
    using ModelSTD.UZYTKOWNICY;
    using ModelSTD.UZYTKOWNICY.INTERFEJSY;
    using System;
    using System.Linq;
    using System.Windows.Input;
    using View.COMMON;
    using View.COMMON.BASE;

    public class BrakUprawnienViewModel : UstawieniaViewModelBase
    {
        #region ConstAndFields
        private IHistoriaUprawnienia _uzytkownicyPoKodzie;
        /// <summary>
        /// The raw enum value is kept for the permission check and for log messages, separate from
        /// the descriptive Funkcja object.
        /// </summary>
        private FunkcjaAplikacji _kontrolowanaFunkcja;

        #endregion

        public BrakUprawnienViewModel(IHistoriaUprawnienia uzytkownicyPoKodzie, FunkcjaAplikacji kontrolowanaFunkcja)
        {
            _kontrolowanaFunkcja = kontrolowanaFunkcja;
            _uzytkownicyPoKodzie = uzytkownicyPoKodzie;
            var wszystkieFunkcje = new WszystkieFunkcje();
            // FirstOrDefault leaves KontrolowanaFunkcja null when no entry in WszystkieFunkcje has
            // a matching Id.
            KontrolowanaFunkcja = wszystkieFunkcje.Get().FirstOrDefault(x => x.Id == kontrolowanaFunkcja);
        }

        #region ComAndProps


        #region KontrolowanaFunkcja : Funkcja - Zmieniony opis funkcji    
        private Funkcja _kontrolowanaFunkcja_Funkcja;
        public Funkcja KontrolowanaFunkcja
        {
            get { return _kontrolowanaFunkcja_Funkcja; }
            set
            {
                if (Equals(_kontrolowanaFunkcja_Funkcja, value)) return;
                _kontrolowanaFunkcja_Funkcja = value;
                OnPropertyChanged(nameof(KontrolowanaFunkcja));
            }
        }
        #endregion

        #region KodUzytkownika : string - Zmieniony kod uzytkownika
        private string _kodUzytkownika_String;
        public string KodUzytkownika
        {
            get { return _kodUzytkownika_String; }
            set
            {
                if (string.Equals(_kodUzytkownika_String, value, StringComparison.Ordinal)) return;
                _kodUzytkownika_String = value;
                // Raising a change for WeryfikujKod makes bindings fetch a fresh command, so its
                // CanExecute is re-evaluated against the new code.
                OnPropertyChanged(nameof(WeryfikujKod));
                OnPropertyChanged(nameof(KodUzytkownika));
            }
        }
        #endregion

        #region CzyZautoryzowano : Bool - Zmieniony status autoryzacji
        private bool _czyZautoryzowano_Bool;
        public bool CzyZautoryzowano
        {
            get { return _czyZautoryzowano_Bool; }
            set
            {
                if (_czyZautoryzowano_Bool == value) return;
                _czyZautoryzowano_Bool = value;
                OnPropertyChanged(nameof(CzyZautoryzowano));
            }
        }
        #endregion

        #region KomentarzWeryfikacji : string - Zmieniony komentarz
        private string _komentarzWeryfikacji_String;
        public string KomentarzWeryfikacji
        {
            get { return _komentarzWeryfikacji_String; }
            set
            {
                if (string.Equals(_komentarzWeryfikacji_String, value, StringComparison.Ordinal)) return;
                _komentarzWeryfikacji_String = value;
                OnPropertyChanged(nameof(KomentarzWeryfikacji));
            }
        }
        #endregion



        #region Relay Command

        #region WeryfikujKod

        /// <summary>
        /// Each read builds a new RelayCommand, which is why KodUzytkownika announces WeryfikujKod
        /// as changed.
        /// </summary>
        public ICommand WeryfikujKod => (new RelayCommand(WeryfikujKodExecute, CanWeryfikujKodExecute));

        public bool CanWeryfikujKodExecute()
        {
            // Null or empty codes disable verification, including right after each attempt clears
            // the code.
            return !string.IsNullOrEmpty(KodUzytkownika);
        }

        public void WeryfikujKodExecute()
        {
            // A previous success is reset before the lookup, so a failed retry cannot leave the
            // dialog authorized.
            CzyZautoryzowano = false;
            KomentarzWeryfikacji = string.Empty;
            Uzytkownik uzytkownik = _uzytkownicyPoKodzie.PobierzUzytkownikaPoKodzie(KodUzytkownika);
            if (uzytkownik == null)
            {
                CzyZautoryzowano = false;
                KomentarzWeryfikacji = "Brak użytkownika o podanym kodzie";
                // Each attempt clears the typed code, whatever the result, which disables the
                // command until a new code is entered.
                KodUzytkownika = string.Empty;
                return;
            }
            // Administrators are authorized without consulting their function list.
            if (uzytkownik.CzyAdministrator)
            {
                Loger.Instance.ZalogujWaznaInformacje($"Autoryzacja operacji {_kontrolowanaFunkcja} przez administratora: {uzytkownik.ID}");
                CzyZautoryzowano = true;
                KomentarzWeryfikacji = "Zautoryzowano";
                KodUzytkownika = string.Empty;
                // Saving is attempted only if the base class reports it possible; PrzedZapisem now
                // returns true because CzyZautoryzowano is set.
                if (CanZapiszExecute(null))
                    ZapiszExecute(null);
                return;
            }

            var funkcjeUzytkownika = _uzytkownicyPoKodzie.PobierzFunkcjeUzytkownika(uzytkownik.ID);
            // A non-administrator passes only if one of the functions returned for their ID has
            // the controlled function's Id.
            if (!funkcjeUzytkownika.Exists(x => x.Id == _kontrolowanaFunkcja))
            {
                CzyZautoryzowano = false;
                KomentarzWeryfikacji = "Brak uprawnień do funkcji";
                KodUzytkownika = string.Empty;
                return;
            }
            Loger.Instance.ZalogujWaznaInformacje($"Zautoryzowano funkcję {_kontrolowanaFunkcja} przez użytkownika {uzytkownik.ID}");
            CzyZautoryzowano = true;
            KomentarzWeryfikacji = "Zautoryzowano";
            KodUzytkownika = string.Empty;
            if (CanZapiszExecute(null))
                ZapiszExecute(null);
        }
        #endregion
        #endregion



        #endregion

        #region MetodyPublic

        /// <summary>
        /// This override refuses a save until verification has set CzyZautoryzowano;
        /// KontrolaUprawnieniaUzytkownikaView also requires CzyZapisany.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!CzyZautoryzowano)
                return false;
            return true;
        }
        #endregion
    }
}

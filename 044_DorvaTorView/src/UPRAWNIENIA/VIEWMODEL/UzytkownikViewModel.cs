/*
 * Edits one user's data and validates it before saving. The login, PIN and code must not clash
 * with another user, the PIN must have four digits and the code thirteen characters. The password
 * box starts with the HASLO_TMP text, and the stored hash is replaced only when something else was
 * typed, so saving without touching the password keeps the existing Haslo. The GenerujKodZPinu
 * command builds an EAN-13 code from the PIN. All problems are gathered into one list and shown
 * together through IMessageBoxService. The password is hashed and CzyZapisane set only when that
 * list is empty.
 */
using System;
using DorvaTor.ModelSTD;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Windows.Input;
using System.Linq;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;

namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    public class UzytkownikViewModel : UstawieniaViewModelBase
    {
        #region Właściwości i składowe

        #region Stałe

        /// <summary>
        /// Compared with WprowadzoneHaslo in PrzedZapisem to tell whether a new password was
        /// entered.
        /// </summary>
        public string HASLO_TMP = "HASLO_TMP"; 

        #endregion Stałe

        #region Zmienne prywatne, właściwości
        private IMessageBoxService _messageService;
        private IUzytkownicyPoLoginie _poLoginie;
        private IUzytkownicyPoPinie _poPinie;
        private IUzytkownicyPoKodzie _poKodzie;

        private Uzytkownik daneUzytkownika;
        /// <summary>
        /// Dane zaznaczonego usera
        /// </summary>
        public Uzytkownik DaneUzytkownika
        {
            get { return daneUzytkownika; }
            set
            {
                if (Object.Equals(daneUzytkownika, value)) return;
                daneUzytkownika = value;

                // The generate command depends on the user's Pin, so it is re-announced whenever
                // the edited user changes.
                OnPropertyChanged(() => GenerujKodZPinu);
                OnPropertyChanged(() => DaneUzytkownika);
            }
        }

        private bool czyZapisane;
        public bool CzyZapisane
        {
            get { return czyZapisane; }
            set
            {
                if (czyZapisane == value) return;

                czyZapisane = value;
                OnPropertyChanged(() => CzyZapisane);
            }
        }

        private string wprowadzoneHaslo;
        /// <summary>
        /// Hasło wprowadzone w interfejsie
        /// </summary>
        public string WprowadzoneHaslo
        {
            get { return wprowadzoneHaslo; }
            set {
                if (string.Equals(wprowadzoneHaslo, value, StringComparison.Ordinal)) return;
                wprowadzoneHaslo = value;
                OnPropertyChanged(() => WprowadzoneHaslo);
            }
        }

        #endregion Zmienne prywatne, właściwości

        #endregion Właściwości i składowe

        #region Metody
        #region Konstruktory
        public UzytkownikViewModel(Uzytkownik uzytkownik,
                                   IMessageBoxService messageService,
                                   IUzytkownicyPoLoginie poLoginie,
                                   IUzytkownicyPoPinie poPinie,
                                   IUzytkownicyPoKodzie poKodzie)
        {
            DaneUzytkownika = uzytkownik;
            _messageService = messageService;
            _poLoginie = poLoginie;
            _poPinie = poPinie;
            _poKodzie = poKodzie;

            WprowadzoneHaslo = HASLO_TMP;
        }


        #endregion Konstruktory

        #region Publiczne
        /// <summary>
        /// Generuj kod z pinu
        /// </summary>
        public ICommand GenerujKodZPinu
        {
            get
            {
                return new RelayCommand(
                    () => GenerujKodZPinuExecute(),
                    () => CanGenerujKodZPinuExecute());
            }
        }

        /// <summary>
        /// Allows generation only for PINs from 1000 to 9999, since a positive number has four
        /// digits exactly in that range. For example, a PIN of 42 gives "42" with length 2 and
        /// fails.
        /// </summary>
        public bool CanGenerujKodZPinuExecute()
        {
            if (DaneUzytkownika.Pin > 0)
                return DaneUzytkownika.Pin.ToString().Length == 4;
            else
                return false;
        }

        public void GenerujKodZPinuExecute()
        {
            // Eight fixed digits plus the four PIN digits give 12 digits; for example, PIN 1234
            // gives "590000001234". The check digit appended next makes the 13 characters that
            // PrzedZapisem and the code login form require.
            string fragmentDoWygenerowaniaNumeru = "59000000" + DaneUzytkownika.Pin.ToString();
            int cyfraKontrolnaWKodzie13 = Model.COMON.Ean13.CalculateChecksumDigit(fragmentDoWygenerowaniaNumeru);

            // Writes straight into DaneUzytkownika; the new code is validated only at the next
            // PrzedZapisem.
            DaneUzytkownika.Kod = fragmentDoWygenerowaniaNumeru + cyfraKontrolnaWKodzie13;
        }

        /// <summary>
        /// Zapisuje dane użytkownika
        /// </summary>
        /// <returns></returns>
        public override bool PrzedZapisem()
        {
            // Every check adds its text here instead of returning early, so the user sees all
            // problems at once.
            List<string> pojawilyBledy = new List<string>();
            
            // Żeby nie było że się wykona validacja i nie znajdzie błędów na pustym polu
            if (!string.IsNullOrWhiteSpace(DaneUzytkownika.Login))
            {
                try
                {
                    Uzytkownik istniejacyUzytkownik = _poLoginie.PobierzUzytkownika(DaneUzytkownika.Login);
                    // A match with the user's own ID is the record being edited, not a clash.
                    if (istniejacyUzytkownik != null && istniejacyUzytkownik.ID != DaneUzytkownika.ID)
                        pojawilyBledy.Add("Istnieje już użytkownik z podanym loginem: " + DaneUzytkownika.Login);
                }
                catch (Exception exc)
                {
                    // A failed lookup becomes a validation message and blocks the save rather than
                    // throwing.
                    pojawilyBledy.Add(exc.Message);
                }
            }

            // Żeby nie było że się wykona validacja i nie znajdzie błędów na pustym polu
            if (DaneUzytkownika.Pin != 0)
            {
                // The PIN is checked by the digit count of its text. For example, 12345 yields the
                // message with length 5 and skips the uniqueness lookup.
                if (DaneUzytkownika.Pin.ToString().Length != 4)
                {
                    pojawilyBledy.Add(string.Format("PIN musi mieć 4 cyfry. Teraz ma: {0}", DaneUzytkownika.Pin.ToString().Length));
                }
                else
                {
                    try
                    {
                        Uzytkownik istniejacyUzytkownik = _poPinie.PobierzUzytkownikaPoPinie(DaneUzytkownika.Pin);
                        if (istniejacyUzytkownik != null && istniejacyUzytkownik.ID != DaneUzytkownika.ID)
                            pojawilyBledy.Add($"Istnieje użytkownik ({istniejacyUzytkownik.Login}) o podanym PINie: {DaneUzytkownika.Pin}");
                    }
                    catch (Exception exc)
                    {
                        pojawilyBledy.Add(exc.Message);
                    }
                }
            }


            // Kod is optional: an empty or blank code skips both the length check and the
            // uniqueness check, and only a 13-character code is looked up.
            if (!string.IsNullOrWhiteSpace(DaneUzytkownika.Kod) && DaneUzytkownika.Kod.Length != 13)
            {
                pojawilyBledy.Add(string.Format("KOD musi mieć 13 znaków. Teraz ma: {0}", DaneUzytkownika.Kod.Length));
            }
            else if (!string.IsNullOrWhiteSpace(DaneUzytkownika.Kod))
            {
                try
                {
                    Uzytkownik istniejacyUzytkownik = _poKodzie.PobierzUzytkownikaPoKodzie(DaneUzytkownika.Kod);
                    if (istniejacyUzytkownik != null && istniejacyUzytkownik.ID != DaneUzytkownika.ID)
                        pojawilyBledy.Add("Istnieje już użytkownik (" + istniejacyUzytkownik.Login + ") po podanym kodzie: " + DaneUzytkownika.Kod);
                }
                catch (Exception exc)
                {
                    pojawilyBledy.Add(exc.Message);
                }
            }

            if (pojawilyBledy.Any())
            {
                // All collected messages are joined with line breaks into one dialog, and the save
                // stops before the password is touched.
                _messageService.Show("Na formularzu znaleziono błędy:" + Environment.NewLine + pojawilyBledy.ZlaczStringi(Environment.NewLine), 
                                     "Walidacja",
                                     System.Windows.MessageBoxButton.OK, 
                                     System.Windows.MessageBoxImage.Hand);
                return false;
            }

            // Only the exact HASLO_TMP text counts as unchanged; any other value, an empty one
            // included, is hashed into Haslo.
            if (WprowadzoneHaslo != HASLO_TMP)
            {
                DaneUzytkownika.Haslo = StringUtilsStd.KonwertujNaMD5(WprowadzoneHaslo);
            }

            CzyZapisane = true;
            return true;
        }

        #endregion Publiczne
        #region Prywatne
        #endregion Prywatne

        #endregion Metody
    }
}

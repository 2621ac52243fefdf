/*
 * Holds one shipment record from the history database as a change-notifying object and moves it in
 * both directions between that database and memory. Konwertuj fills the properties from a DataRow
 * of the LIST table, and KonwertujPelny adds the internal status, read from columns that share one
 * prefix. GetInsertQueryList goes the other way: it writes the record and its notification
 * addresses as INSERT text for a bulk load, under an id, culture and date format that the caller
 * chooses. GetParametrDoPowiaomienia and GetDaneZrodla hand the same data to notification
 * templates and sources, while the sub-package members return nothing or throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// Marked Serializable, so for binary serialization every backing field below, including the
    /// DaneAudytowe and StatusWewnetrzny objects they reference, must be of serializable types as
    /// well.
    /// </summary>
    [Serializable]
    public class RekordHistorii : RekordNadaniaBase, IZapytanieHistorii, IDaneDoPowiadomien, IAudytowalny
    {

        #region Public properties

        /// <summary>
        /// Backing fields for the properties below. Every setter writes its field and raises
        /// OnPropertyChanged only when the new value differs from the stored one, so assigning the
        /// same value twice raises a single notification.
        /// </summary>
        private DaneAudytowe _audyt;
        private bool _czyIgnorowany;
        private decimal _kwotaPobrania;
        private decimal _kwotaUbezpieczenia;
        private string _opisZawartosci;
        private string _uwagi;
        private int _liczbaPaczek;
        private decimal _wagaPaczek;
        private string _kodSposobuDostawyPrzewoznika;
        private string _nazwaSposobuDostawyPrzewoznika;
        private string _nazwaOdbiorcy;
        private string _numerNIPOdbiorcy;
        private string _imieOdbiorcy;
        private string _nazwiskoOdbiorcy;
        private string _kodKrajuOdbiorcy;
        private string _nazwakrajuOdbiorcy;
        private string _kodPocztowyOdbiorcy;
        private string _miastoOdbiorcy;
        private string _ulicaOdbiorcy;
        private string _numerDomuOdbiorcy;
        private string _numerLokaluOdbiorcy;
        private string _emailOdbiorcy;
        private string _telefonOdbiorcy;
        private string _adresPunktuOdbioru;
        private bool _czyFirma;
        private StatusWewnetrzny _statusWewnetrzny;
        private int _idStanowiskaPracy;

        /// <summary>
        /// Audyt and StatusWewnetrzny start as fresh objects, so GetInsertQueryList can dereference
        /// Audyt on a new record, and the null checks on StatusWewnetrzny only matter after a
        /// caller sets it to null.
        /// </summary>
        public RekordHistorii()
        {
            StatusWewnetrzny = new StatusWewnetrzny();
            Audyt = new DaneAudytowe();
        }

        public DaneAudytowe Audyt
        {
            get => _audyt;
            set
            {
                // object.Equals is used here, so unless DaneAudytowe overrides Equals, a different
                // instance with identical content still counts as a change and raises a
                // notification.
                if (Equals(_audyt, value)) return;
                _audyt = value;
                OnPropertyChanged(nameof(Audyt));
            }
        }

        public bool CzyIgnorowany
        {
            get => _czyIgnorowany;
            set
            {
                if (_czyIgnorowany == value) return;
                _czyIgnorowany = value;
                OnPropertyChanged(nameof(CzyIgnorowany));
            }
        }

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                // decimal.Equals compares by value, not by scale, so setting 1.0 over 1.00 raises
                // no notification.
                if (decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                if (decimal.Equals(_kwotaUbezpieczenia, value)) return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        public string OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                // The comparison is ordinal, so a change in letter case alone, such as "abc" to
                // "ABC", counts as a change and raises a notification.
                if (string.Equals(_opisZawartosci, value, StringComparison.Ordinal)) return;
                _opisZawartosci = value;
                OnPropertyChanged(nameof(OpisZawartosci));
            }
        }

        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value, StringComparison.Ordinal)) return;
                _uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }
        public int LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                if (_liczbaPaczek == value) return;
                _liczbaPaczek = value;
                OnPropertyChanged(nameof(LiczbaPaczek));
            }
        }

        public decimal WagaPaczek
        {
            get => _wagaPaczek;
            set
            {
                if (decimal.Equals(_wagaPaczek, value)) return;
                _wagaPaczek = value;
                OnPropertyChanged(nameof(WagaPaczek));
            }
        }

        public string KodSposobuDostawyPrzewoznika
        {
            get => _kodSposobuDostawyPrzewoznika;
            set
            {
                if (string.Equals(_kodSposobuDostawyPrzewoznika, value, StringComparison.Ordinal)) return;
                _kodSposobuDostawyPrzewoznika = value;
                OnPropertyChanged(nameof(KodSposobuDostawyPrzewoznika));
            }
        }

        public string NazwaSposobuDostawyPrzewoznika
        {
            get => _nazwaSposobuDostawyPrzewoznika;
            set
            {
                if (string.Equals(_nazwaSposobuDostawyPrzewoznika, value, StringComparison.Ordinal)) return;
                _nazwaSposobuDostawyPrzewoznika = value;
                OnPropertyChanged(nameof(NazwaSposobuDostawyPrzewoznika));
            }
        }


        public string NazwaOdbiorcy
        {
            get => _nazwaOdbiorcy;
            set
            {
                if (string.Equals(_nazwaOdbiorcy, value, StringComparison.Ordinal)) return;
                _nazwaOdbiorcy = value;
                OnPropertyChanged(nameof(NazwaOdbiorcy));
            }
        }

        public string NumerNIPOdbiorcy
        {
            get => _numerNIPOdbiorcy;
            set
            {
                if (string.Equals(_numerNIPOdbiorcy, value, StringComparison.Ordinal)) return;
                _numerNIPOdbiorcy = value;
                OnPropertyChanged(nameof(NumerNIPOdbiorcy));
            }
        }

        public string ImieOdbiorcy
        {
            get => _imieOdbiorcy;
            set
            {
                if (string.Equals(_imieOdbiorcy, value, StringComparison.Ordinal)) return;
                _imieOdbiorcy = value;
                OnPropertyChanged(nameof(ImieOdbiorcy));
            }
        }

        public string NazwiskoOdbiorcy
        {
            get => _nazwiskoOdbiorcy;
            set
            {
                if (string.Equals(_nazwiskoOdbiorcy, value, StringComparison.Ordinal)) return;
                _nazwiskoOdbiorcy = value;
                OnPropertyChanged(nameof(NazwiskoOdbiorcy));
            }
        }

        public string KodKrajuOdbiorcy
        {
            get => _kodKrajuOdbiorcy;
            set
            {
                if (string.Equals(_kodKrajuOdbiorcy, value, StringComparison.Ordinal)) return;
                _kodKrajuOdbiorcy = value;
                OnPropertyChanged(nameof(KodKrajuOdbiorcy));
            }
        }

        public string NazwakrajuOdbiorcy
        {
            get => _nazwakrajuOdbiorcy;
            set
            {
                if (string.Equals(_nazwakrajuOdbiorcy, value, StringComparison.Ordinal)) return;
                _nazwakrajuOdbiorcy = value;
                OnPropertyChanged(nameof(NazwakrajuOdbiorcy));
            }
        }

        public string KodPocztowyOdbiorcy
        {
            get => _kodPocztowyOdbiorcy;
            set
            {
                if (string.Equals(_kodPocztowyOdbiorcy, value, StringComparison.Ordinal)) return;
                _kodPocztowyOdbiorcy = value;
                OnPropertyChanged(nameof(KodPocztowyOdbiorcy));
            }
        }

        public string MiastoOdbiorcy
        {
            get => _miastoOdbiorcy;
            set
            {
                if (string.Equals(_miastoOdbiorcy, value, StringComparison.Ordinal)) return;
                _miastoOdbiorcy = value;
                OnPropertyChanged(nameof(MiastoOdbiorcy));
            }
        }

        public string UlicaOdbiorcy
        {
            get => _ulicaOdbiorcy;
            set
            {
                if (string.Equals(_ulicaOdbiorcy, value, StringComparison.Ordinal)) return;
                _ulicaOdbiorcy = value;
                OnPropertyChanged(nameof(UlicaOdbiorcy));
            }
        }

        public string NumerDomuOdbiorcy
        {
            get => _numerDomuOdbiorcy;
            set
            {
                if (string.Equals(_numerDomuOdbiorcy, value, StringComparison.Ordinal)) return;
                _numerDomuOdbiorcy = value;
                OnPropertyChanged(nameof(NumerDomuOdbiorcy));
            }
        }

        public string NumerLokaluOdbiorcy
        {
            get => _numerLokaluOdbiorcy;
            set
            {
                if (string.Equals(_numerLokaluOdbiorcy, value, StringComparison.Ordinal)) return;
                _numerLokaluOdbiorcy = value;
                OnPropertyChanged(nameof(NumerLokaluOdbiorcy));
            }
        }

        public string EmailOdbiorcy
        {
            get => _emailOdbiorcy;
            set
            {
                if (string.Equals(_emailOdbiorcy, value, StringComparison.Ordinal)) return;
                _emailOdbiorcy = value;
                OnPropertyChanged(nameof(EmailOdbiorcy));
            }
        }

        public string TelefonOdbiorcy
        {
            get => _telefonOdbiorcy;
            set
            {
                if (string.Equals(_telefonOdbiorcy, value, StringComparison.Ordinal)) return;
                _telefonOdbiorcy = value;
                OnPropertyChanged(nameof(TelefonOdbiorcy));
            }
        }

        public string AdresPunktuOdbioru
        {
            get => _adresPunktuOdbioru;
            set
            {
                if (string.Equals(_adresPunktuOdbioru, value, StringComparison.Ordinal)) return;
                _adresPunktuOdbioru = value;
                OnPropertyChanged(nameof(AdresPunktuOdbioru));
            }
        }
        public bool CzyFirma
        {
            get => _czyFirma;
            set
            {
                if (_czyFirma == value) return;
                _czyFirma = value;
                OnPropertyChanged(nameof(CzyFirma));
            }
        }

        public StatusWewnetrzny StatusWewnetrzny
        {
            get => _statusWewnetrzny;
            set
            {
                // This is reference equality unless StatusWewnetrzny overrides Equals, so
                // KonwertujPelny assigning a freshly converted status always raises a
                // notification.
                if (Equals(_statusWewnetrzny, value)) return;
                _statusWewnetrzny = value;
                OnPropertyChanged(nameof(StatusWewnetrzny));
            }
        }


        public int IdStanowiskaPracy
        {
            get => _idStanowiskaPracy;
            set
            {
                if (_idStanowiskaPracy == value) return;
                _idStanowiskaPracy = value;
                OnPropertyChanged(nameof(IdStanowiskaPracy));
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// Zwracam listę querry do masowego dodawania danych LIST i LIST_POWIADOMIENIA
        /// </summary>
        /// <param name="noweId"></param>
        /// <param name="kultura"></param>
        /// <param name="formatDaty"></param>
        /// <returns></returns>
        public string GetInsertQueryList(int noweId, CultureInfo kultura, string formatDaty)
        {
            // Builds one text holding the LIST insert followed by one insert per notification
            // address. Values are appended in the same order as the 50 columns named below, so any
            // new column needs its value added at the matching position, with a trailing comma on
            // every value except the last.
            var query = new StringBuilder();

            query.AppendLine(@"INSERT INTO LIST (Id, ID_EXT, AKTYWNY, Pms, NAZWA_BAZY, NUMER_LP, NUMER_PMS, ODBIORCA_NAZWA, 
                ODBIORCA_CZY_FIRMA, ODBIORCA_NIP, ODBIORCA_IMIE, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, 
                ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_NAZWA_KRAJU, ODBIORCA_ULICA, ODBIORCA_NUMER_DOMU, ODBIORCA_NR_LOKALU, 
                ODBIORCA_TELEFON, ODBIORCA_EMAIL, POBRANIE_KWOTA, UBEZPIECZENIE_KWOTA, OPIS_ZAWARTOSCI, UWAGI, 
                DATA_IMPORTU, DATA_EKSPORTU, DATA_ZAMKNIECIA, DATA_AKTUALIZACJI_STATUSU, DATA_WYSTAPIENIA_STATUSU, 
                SYMBOL_STATUSU, STATUS_OPIS, STATUS_KONIEC, NUMER_DWP, LI_PACZEK, WAGA_PACZEK, METODA_EKSPORTU, 
                GUID_KONTA,NAZWA_KONTA, 
                DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD,
                ADRES_PUNKTU_ODBIORU, ID_STANOWISKA, CENA_NETTO, CENA_WALUTA, KOD_SD, NAZWA_SD, URL_TRACKING)  VALUES (");



            // The caller supplies the new id; it is not read from ID, and the same number is
            // reused below as ID_LISTU for every notification row.
            query.AppendLine(string.Format("{0},", noweId));
            // Text values are passed through Escape and then wrapped in single quotes; most calls
            // also pass a number, which differs from column to column.
            query.AppendLine("'" + Escape(IdPms) + "',");
            // Every inserted row is written as active, whatever Audyt.CzyAktywny holds.
            query.AppendLine("'1',");
            // The enum goes in as its integer without quotes; Konwertuj casts that integer back to
            // Zrodlo.
            query.AppendLine($"{(int)Pms},");
            query.AppendLine("'" + Escape(NazwaBazy) + "',");
            query.AppendLine("'" + Escape(NumerListu) + "',");
            query.AppendLine("'" + Escape(NumerPms) + "',");
            query.AppendLine("'" + Escape(NazwaOdbiorcy, 255) + "',");
            // Convert.ToInt16 turns true into 1 and false into 0, which is written quoted as '1'
            // or '0'; Konwertuj parses it back with int.Parse.
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(CzyFirma)));
            query.AppendLine("'" + Escape(NumerNIPOdbiorcy, 20) + "',");
            query.AppendLine("'" + Escape(ImieOdbiorcy, 100) + "',");
            query.AppendLine("'" + Escape(NazwiskoOdbiorcy, 255) + "',");
            query.AppendLine("'" + Escape(MiastoOdbiorcy, 255) + "',");
            query.AppendLine("'" + Escape(KodPocztowyOdbiorcy, 20) + "',");
            query.AppendLine("'" + Escape(KodKrajuOdbiorcy, 2) + "',");
            query.AppendLine("'" + Escape(NazwakrajuOdbiorcy, 100) + "',");
            query.AppendLine("'" + Escape(UlicaOdbiorcy, 255) + "',");
            query.AppendLine("'" + Escape(NumerDomuOdbiorcy, 100) + "',");
            query.AppendLine("'" + Escape(NumerLokaluOdbiorcy, 100) + "',");
            query.AppendLine("'" + Escape(TelefonOdbiorcy, 80) + "',");
            query.AppendLine("'" + Escape(EmailOdbiorcy, 255) + "',");
            // Amounts use the caller's culture with two decimals, so 12.5 becomes 12.50 under a
            // dot-separator culture. The literal is unquoted inside a comma-separated list, so the
            // caller has to pass a culture whose decimal separator the database accepts there.
            query.AppendLine(string.Format(kultura, "{0:0.00},", KwotaPobrania));
            query.AppendLine(string.Format(kultura, "{0:0.00},", KwotaUbezpieczenia));
            query.AppendLine("'" + Escape(OpisZawartosci, 500) + "',");
            query.AppendLine("'" + Escape(Uwagi, 500) + "',");
            // Dates use the caller's format and culture. An unset date stays DateTime.MinValue and
            // is written in that format rather than as NULL; Konwertuj maps NULL, not this value,
            // to MinValue.
            query.AppendLine("'" + DataImportu.ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + DataEksportu.ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + DataZamkniecia.ToString(formatDaty, kultura) + "',");
            // When there is no Status object, both status dates fall back to DateTime.MinValue and
            // the symbol and description fall back to empty strings, so the row is still complete.
            query.AppendLine("'" + (Status?.DataAktualizacji ?? DateTime.MinValue).ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + (Status?.DataStatusu ?? DateTime.MinValue).ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + Escape(Status?.SymbolStatusu ?? string.Empty ) + "',");
            query.AppendLine("'" + Escape(Status?.OpisStatusu ?? string.Empty) + "',");
            // A missing status counts as not final; the flag is written as '1' or '0', which
            // matches the comparison with "1" in Konwertuj.
            query.AppendLine($"'{Convert.ToInt32(Status?.CzyKonczacy ?? false)}',");
            query.AppendLine("'" + Escape(NumerZamkniecia, 100) + "',");
            query.AppendLine(string.Format("{0},", LiczbaPaczek));
            query.AppendLine(string.Format(kultura, "{0:0.00}, ", WagaPaczek));
            query.AppendLine(string.Format("{0},", (int)MetodaEksportu));
            // A blank or whitespace account guid is written as an empty string. Otherwise the text
            // must parse as a Guid, or the Guid constructor throws a FormatException and no query
            // is returned.
            if (!string.IsNullOrWhiteSpace(GuidKonta))
            {
                // The "N" format gives 32 hex digits with no hyphens, upper-cased here, so
                // 0f8fad5b-d9cb-469f-a165-70867728950e is stored as
                // 0F8FAD5BD9CB469FA16570867728950E.
                query.AppendLine("'" + Escape(new Guid(GuidKonta).ToString("N").ToUpper()) + "',");
            }
            else
            {
                query.AppendLine("'',");
            }
            query.AppendLine("'" + Escape(NazwaKonta, 100) + "',");
            // The audit dates and user ids come from Audyt, which Konwertuj fills through
            // DaneAudytowe.Konwertuj when a row is read back.
            query.AppendLine("'" + Audyt.DataUtworzenia.ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + Audyt.DataModyfikacji.ToString(formatDaty, kultura) + "',");
            query.AppendLine(string.Format("{0},", Audyt.IdUzytkownikaWprowadzajacego));
            query.AppendLine(string.Format("{0},", Audyt.IdUzytkownikaModyfikujacego));
            query.AppendLine("'" + Escape(AdresPunktuOdbioru, 300) + "',");
            query.AppendLine(string.Format("{0}, ", IdStanowiskaPracy));
            query.AppendLine(string.Format(kultura, "{0:0.00} ,", CenaNetto));
            query.AppendLine("'" + Escape(CenaNettoWaluta,3) + "',");
            query.AppendLine("'" + Escape(KodSposobuDostawyPrzewoznika, 36) + "' ,");
            query.AppendLine("'" + Escape(NazwaSposobuDostawyPrzewoznika, 100) + "', ");
            query.AppendLine("'" + Escape(UrlTrackingu, 2000) + "' ");
            // The LIST statement ends with a semicolon, so the notification inserts that follow
            // can run from the same batch text.
            query.AppendLine(");");

            //powiadomienia
            if (EmailDoPowiadomien?.Any() == true)
            {
                foreach (var email in EmailDoPowiadomien)
                {
                    query.AppendLine(
                        "INSERT INTO LIST_EMAIL_POWIADOMIEN (ID_LISTU, TYP, EMAIL)                     VALUES (");
                    query.AppendLine(string.Format("{0},", noweId));
                    // The address type is stored as its enum integer, and the address itself goes
                    // through Escape like the LIST text values.
                    query.AppendLine(string.Format("{0}, ", (int)email.Typ));
                    query.AppendLine("'" + Escape(email.Email) + "' );");

                }
            }
            
            return query.ToString();
        }

        /// <summary>
        /// Zwracam listę querry do masowego dodawania danych PODPACZKI do tabeli PODPACZKI
        /// </summary>
        /// <param name="id"></param>
        /// <param name="kultura"></param>
        /// <param name="formatDaty"></param>
        /// <returns></returns>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the same instance without using the country dictionary, so a caller that changes
        /// the result is changing this record.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            return this;
        }

        /// <summary>
        /// Counting sub-packages is not supported here; any caller going through the interface gets
        /// a NotSupportedException.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saving sub-package ids is likewise unsupported and always throws, so the ids passed in
        /// are never stored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each call returns a new empty list, so adding to the result does not change the record.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        /// <summary>
        /// Na podstawie rekordu z tabeli List w bazie historii zwraca rekord historii
        /// </summary>
        /// <param name="wierszZBazyHistorii"></param>
        public void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty)
        {
            // Id has no DBNull check, so a NULL Id yields an empty string, and Convert.ToInt32
            // then throws a FormatException.
            ID = Convert.ToInt32(wierszZBazyHistorii["Id"].ToString());
            Audyt = DaneAudytowe.Konwertuj(wierszZBazyHistorii); //ustawia daty utworzenia i modyfikacji
            // This runs after DaneAudytowe.Konwertuj, so it decides CzyAktywny; only the exact
            // text "1" counts as active.
            Audyt.CzyAktywny = wierszZBazyHistorii["AKTYWNY"].ToString() == "1";

            IdPms = wierszZBazyHistorii["ID_EXT"].ToString();
            // Any integer is cast to Zrodlo without checking that it names a defined member.
            Pms = (Zrodlo) Convert.ToInt32(wierszZBazyHistorii["Pms"].ToString());
            NumerPms = wierszZBazyHistorii["NUMER_PMS"].ToString();

            // A NULL export method becomes MetodaEksportuEnum.Brak; otherwise the stored integer
            // is cast to the enum.
            MetodaEksportu = wierszZBazyHistorii["METODA_EKSPORTU"] != DBNull.Value ? (MetodaEksportuEnum)Convert.ToInt32(wierszZBazyHistorii["METODA_EKSPORTU"].ToString()) : MetodaEksportuEnum.Brak;
            NazwaBazy = wierszZBazyHistorii["NAZWA_BAZY"].ToString();
            // The && short-circuits on NULL and gives false. Otherwise int.Parse turns "0" into
            // false and any other integer into true, and non-numeric text throws.
            CzyFirma = wierszZBazyHistorii["ODBIORCA_CZY_FIRMA"] != DBNull.Value && Convert.ToBoolean(int.Parse(wierszZBazyHistorii["ODBIORCA_CZY_FIRMA"].ToString()));
            CzyIgnorowany = wierszZBazyHistorii["CZY_IGNOROWANY"]!=DBNull.Value && Convert.ToBoolean(int.Parse(wierszZBazyHistorii["CZY_IGNOROWANY"].ToString()));
            // NULL dates become DateTime.MinValue, so a NULL export date and a stored minimum date
            // cannot be told apart after reading.
            DataEksportu = wierszZBazyHistorii["DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(wierszZBazyHistorii["DATA_EKSPORTU"].ToString(), kultura) : DateTime.MinValue;
            DataImportu = wierszZBazyHistorii["DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(wierszZBazyHistorii["DATA_IMPORTU"].ToString(), kultura) : DateTime.MinValue;
            DataZamkniecia = wierszZBazyHistorii["DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(wierszZBazyHistorii["DATA_ZAMKNIECIA"].ToString(), kultura) : DateTime.MinValue;
            EmailOdbiorcy = wierszZBazyHistorii["ODBIORCA_EMAIL"].ToString();
            ImieOdbiorcy = wierszZBazyHistorii["ODBIORCA_IMIE"].ToString();
            KodKrajuOdbiorcy = wierszZBazyHistorii["ODBIORCA_KOD_KRAJU"].ToString();
            NazwakrajuOdbiorcy = wierszZBazyHistorii["ODBIORCA_NAZWA_KRAJU"].ToString();
            KodPocztowyOdbiorcy = wierszZBazyHistorii["ODBIORCA_KOD_POCZTOWY"].ToString();
            // Convert.ToDecimal on a string uses the current thread culture rather than kultura,
            // so the text must match that culture's decimal separator; NULL gives zero.
            KwotaPobrania = wierszZBazyHistorii["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(wierszZBazyHistorii["POBRANIE_KWOTA"].ToString()) : decimal.Zero;
            KwotaUbezpieczenia = wierszZBazyHistorii["UBEZPIECZENIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(wierszZBazyHistorii["UBEZPIECZENIE_KWOTA"].ToString()) : decimal.Zero;
            // A NULL package count becomes 0, the same as the field's default.
            LiczbaPaczek = wierszZBazyHistorii["LI_PACZEK"] != DBNull.Value ? Convert.ToInt32(wierszZBazyHistorii["LI_PACZEK"].ToString()) : 0;
            MiastoOdbiorcy = wierszZBazyHistorii["ODBIORCA_MIASTO"].ToString();
            NazwaOdbiorcy = wierszZBazyHistorii["ODBIORCA_NAZWA"].ToString();
            NazwiskoOdbiorcy = wierszZBazyHistorii["ODBIORCA_NAZWISKO"].ToString();
            NumerDomuOdbiorcy = wierszZBazyHistorii["ODBIORCA_NUMER_DOMU"].ToString();
            NumerListu = wierszZBazyHistorii["NUMER_LP"].ToString();
            NumerLokaluOdbiorcy = wierszZBazyHistorii["ODBIORCA_NR_LOKALU"].ToString();
            NumerNIPOdbiorcy = wierszZBazyHistorii["ODBIORCA_NIP"].ToString();
            NumerZamkniecia = wierszZBazyHistorii["NUMER_DWP"].ToString();
            OpisZawartosci = wierszZBazyHistorii["OPIS_ZAWARTOSCI"].ToString();
            TelefonOdbiorcy = wierszZBazyHistorii["ODBIORCA_TELEFON"].ToString();
            UlicaOdbiorcy = wierszZBazyHistorii["ODBIORCA_ULICA"].ToString();
            Uwagi = wierszZBazyHistorii["UWAGI"].ToString();
            WagaPaczek = wierszZBazyHistorii["WAGA_PACZEK"] != DBNull.Value ? Convert.ToDecimal(wierszZBazyHistorii["WAGA_PACZEK"].ToString()) : decimal.Zero;


            // A new RekordStatusu is always created, so after conversion Status is never null even
            // when every status column is NULL.
            Status = new RekordStatusu();
            Status.DataStatusu = wierszZBazyHistorii["DATA_WYSTAPIENIA_STATUSU"] != DBNull.Value ? DateTime.Parse(wierszZBazyHistorii["DATA_WYSTAPIENIA_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            Status.DataAktualizacji = wierszZBazyHistorii["DATA_AKTUALIZACJI_STATUSU"] != DBNull.Value ? DateTime.Parse(wierszZBazyHistorii["DATA_AKTUALIZACJI_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            Status.SymbolStatusu = wierszZBazyHistorii["SYMBOL_STATUSU"].ToString();
            Status.OpisStatusu = wierszZBazyHistorii["STATUS_OPIS"].ToString();
            // Only the text "1" marks the status as final, the same value GetInsertQueryList
            // writes for true.
            Status.CzyKonczacy = wierszZBazyHistorii["STATUS_KONIEC"].ToString() == "1";
            

            AdresPunktuOdbioru = wierszZBazyHistorii["ADRES_PUNKTU_ODBIORU"].ToString();
            // Here the raw value goes straight to Convert.ToInt32 with no ToString step, and NULL
            // gives 0.
            IdStanowiskaPracy = wierszZBazyHistorii["ID_STANOWISKA"] != DBNull.Value ? Convert.ToInt32(wierszZBazyHistorii["ID_STANOWISKA"]) : 0;
            
        }



        /// <summary>
        /// Na podstawie rekordu z tabeli LIST z bazy historii zwraca jego pełną wersję włącznie
        /// ze statusem wewnętrznym i wartoscią statusu wewnętrzego
        /// </summary>
        /// <param name="wierszZBazyHistorii"></param>
        /// <param name="kultura"></param>
        /// <param name="formatDaty"></param>
        /// <param name="wartosci"></param>
        /// <returns></returns>
        public static RekordHistorii KonwertujPelny(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty, List<WartoscSlownika> wartosci)
        {
            // Konwertuj runs first to fill the base fields. The internal status is then read from
            // the same row through columns named with the STAWEW_ prefix and resolved against the
            // given dictionary values, replacing the empty StatusWewnetrzny made by the
            // constructor.
            RekordHistorii rekord = new RekordHistorii();
            rekord.Konwertuj(wierszZBazyHistorii, kultura, formatDaty);
            rekord.StatusWewnetrzny = StatusWewnetrzny.Konwertuj(wierszZBazyHistorii, wartosci, "STAWEW_");

            return rekord;
        }


        /// <summary>
        /// Maps a template placeholder name to the record's value. Names not listed fall through to
        /// an empty string, but the status cases yield null when StatusWewnetrzny is null.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case PowiadomieniaParametryDoZastepnika.LIST_NUMER_LISTU:
                    return NumerListu;
                case PowiadomieniaParametryDoZastepnika.LIST_NAZWA_ODBIORCY:
                    return NazwaOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_KRAJ_ODBIORCY:
                    return KodKrajuOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_KOD_POCZTOWY_ODBIORCY:
                    return KodPocztowyOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_MIASTO_ODBIORCY:
                    return MiastoOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_ULICA_DOM_ODBIORCY:
                    // Street, house number and flat number are joined into one text by the shared
                    // helper instead of returning the street alone.
                    return StringUtilsStd.GetUlicaZNumerem(UlicaOdbiorcy, NumerDomuOdbiorcy, NumerLokaluOdbiorcy);
                case PowiadomieniaParametryDoZastepnika.LIST_EMAIL_ODBIORCY:
                    return EmailOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_TELEFON_ODBIORCY:
                    return TelefonOdbiorcy;
                case PowiadomieniaParametryDoZastepnika.LIST_EMAIL_DO:
                    // For the main recipients the customer e-mail is passed as the third argument,
                    // while the copy recipients get an empty string there; both also pass the
                    // notification address list.
                    return AdresaciDoZastepnik.Get(TypAdresata.Do, EmailDoPowiadomien, EmailOdbiorcy);
                case PowiadomieniaParametryDoZastepnika.LIST_EMAIL_DW:
                    return AdresaciDoZastepnik.Get(TypAdresata.Dw, EmailDoPowiadomien, string.Empty);
                case PowiadomieniaParametryDoZastepnika.LIST_METODA_EKSPORTU:
                    // The export method is resolved through the shared MetodyEksportu instance,
                    // which supplies the name used in e-mails.
                    return MetodyEksportu.Instance.GetMetoda(this.MetodaEksportu).NazwaDoPowiadomienEmail;
                case PowiadomieniaParametryDoZastepnika.LIST_LINK_SLEDZENIA:
                    return GetLinkTrackingu();
                case PowiadomieniaParametryDoZastepnika.LIST_LICZBA_PODPACZEK:
                    return this.LiczbaPaczek.ToString();
                case PowiadomieniaParametryDoZastepnika.LIST_KWOTA_POBRANIA:
                    // Invariant culture always puts a dot as the separator and keeps the decimal's
                    // scale, so 12.50 is written as "12.50"; the _PL placeholder below uses the
                    // helper's own formatting instead.
                    return this.KwotaPobrania.ToString(CultureInfo.InvariantCulture);
                case PowiadomieniaParametryDoZastepnika.LIST_KWOTA_POBRANIA_PL:
                    return StringUtilsStd.KonwertujNaKwotePl(this.KwotaPobrania);
                case PowiadomieniaParametryDoZastepnika.STATUS_RODZAJ:
                    return StatusWewnetrzny?.Rodzaj.Nazwa;
                case PowiadomieniaParametryDoZastepnika.STATUS_OPIS:
                    return StatusWewnetrzny?.Rodzaj.Opis;
                case PowiadomieniaParametryDoZastepnika.STATUS_DATA_STANU:
                    // The date is written as year-month-day, so a status date of 5 March 2021
                    // becomes "2021-03-05".
                    return StatusWewnetrzny?.DataStanu.ToString("yyyy-MM-dd");
                case PowiadomieniaParametryDoZastepnika.STATUS_DATA_WSTAWIENIA:
                    // The insertion date placeholder takes the status audit's modification date,
                    // not its creation date.
                    return StatusWewnetrzny?.Audyt.DataModyfikacji.ToString("yyyy-MM-dd");
                case PowiadomieniaParametryDoZastepnika.LIST_DATA_EKSPORTU:
                    // The three parts join into the same year-month-day text as the single format
                    // used for the status dates; an unset export date gives "0001-01-01".
                    return $@"{this.DataEksportu:yyyy}-{DataEksportu:MM}-{DataEksportu:dd}";
                case PowiadomieniaParametryDoZastepnika.LIST_DATA_WYDANIA:
                    // The issue date placeholder is built from DataZamkniecia, the closing date
                    // also written to the DATA_ZAMKNIECIA column.
                    return $@"{this.DataZamkniecia:yyyy}-{this.DataZamkniecia:MM}-{this.DataZamkniecia:dd}";
                case PowiadomieniaParametryDoZastepnika.LIST_ADRES_PUNKTU_ODBIORU:
                    return AdresPunktuOdbioru;
            }

            return "";
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            // Each call builds a new snapshot of the fields that notification rules look at;
            // IdStatusu is 0 when StatusWewnetrzny is null, and the akcja argument is not used.
            return new DaneObiektuZrodlowego()
            {
                MetodaEksportu = this.MetodaEksportu,
                KwotaPobrania = this.KwotaPobrania,
                IdObiektu = ID.ToString(),
                Rodzaj = RodzajObiektu.List,
                Numer = NumerListu,
                Pochodzenie = Pms,
                IdStatusu = StatusWewnetrzny?.Rodzaj.ID ?? 0,
                AdresPunktuOdbioru = AdresPunktuOdbioru,
                KodKrajuOdbiorcy = KodKrajuOdbiorcy
            };
        }

        #endregion
    }
}

/*
 * Holds one notification record: which source object and action triggered it, its kind, recipient,
 * sending state, last attempt time, error text and a settings GUID, plus audit data. Every setter
 * returns early when the value is unchanged; otherwise it stores the value and calls the inherited
 * OnPropertyChanged with the matching ArgumentyZmianPowiadomien argument. UstawJakoWyslane and
 * UstawBledWyslania move the record between the sent and failed states and stamp the audit with
 * the acting user. Konwertruj rebuilds a record from a DataRow, turning null date columns into
 * DateTime.MinValue and reading text flags as true only when they are "1".
 */
using System;
using System.Data;
using System.Globalization;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Klasa reprezentujaca pojedyncze powiadomienie
    /// </summary>
    [Serializable]
    public class Powiadomienie : RekordListyBase, IAudytowalny
    {
        #region fields

        /// <summary>
        /// Key of the row, read from the ID column by Konwertruj.
        /// </summary>
        private int _id;
        /// <summary>
        /// Audit data. The constructor makes it non-null, and both status methods call Zmienione on
        /// it, so assigning null here makes those calls throw.
        /// </summary>
        private DaneAudytowe _audyt;

        private RodzajObiektu _rodzajObiektuZrodlowego;
        private string _idObiektuZrodlowego;
        private string _numerObiektuZrodlowego;

        /// <summary>
        /// Enum values come from the database as plain integers. Konwertruj casts them without a
        /// range check, so an unknown number becomes an undefined enum value rather than an error.
        /// </summary>
        private AkcjaWywolaniaPowiadomienia _akcjaWywolujaca;
        private RodzajPowiadomienia _typ;

        private string _odbiorca;

        /// <summary>
        /// The sent flag and the sending time change together: UstawJakoWyslane sets true with the
        /// current local time, and UstawBledWyslania sets false with DateTime.MinValue.
        /// </summary>
        private bool _czyWyslane;
        private DateTime _dataWyslania;

        /// <summary>
        /// Last attempt time. Within this class only Konwertruj sets it, from DATA_PROBY; neither
        /// status method touches it.
        /// </summary>
        private DateTime _ostatniaProba;
        /// <summary>
        /// Error text: an empty string after a successful send, the caller's message after a
        /// failure.
        /// </summary>
        private string _bledy;

        private string _guidUstawien;

        #endregion fields

        #region properties

        /// <summary>
        /// ID w tabeli powiadomien
        /// </summary>
        public int ID
        {
            get { return _id; }
            set
            {
                // Equality guard: assigning ID = 5 twice raises the change notification only for
                // the first assignment.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.ID);
            }
        }

        /// <summary>
        /// Parametry audytowe
        /// </summary>
        public DaneAudytowe Audyt
        {
            get { return _audyt; }
            set
            {
                // Static object.Equals treats two nulls as equal; otherwise DaneAudytowe's own
                // Equals decides, which compares by reference unless that type overrides it.
                if (Equals(_audyt, value))
                    return;
                _audyt = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Audyt);
            }
        }

        /// <summary>
        /// Rodzaj obiektu wywolujacego zdarzenie
        /// </summary>
        public RodzajObiektu RodzajObiektuZrodlowego
        {
            get { return _rodzajObiektuZrodlowego; }
            set
            {
                if (_rodzajObiektuZrodlowego == value)
                    return;
                _rodzajObiektuZrodlowego = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.RodzajObiektuZrodlowego);
            }
        }

        /// <summary>
        /// Id obiektu wywolujacego zdarzenie
        /// </summary>
        public string IdObiektuZrodlowego
        {
            get { return _idObiektuZrodlowego; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent, and null differs
                // from an empty string, so changing null to "" still raises a notification.
                if (String.Equals(_idObiektuZrodlowego, value, StringComparison.Ordinal))
                    return;
                _idObiektuZrodlowego = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.IdObiektuZrodlowego);
            }
        }

        /// <summary>
        /// Numer obiektu wywolujacego zdarzenie
        /// </summary>
        public string NumerObiektuZrodlowego
        {
            get { return _numerObiektuZrodlowego; }
            set
            {
                if (String.Equals(_numerObiektuZrodlowego, value, StringComparison.Ordinal))
                    return;
                _numerObiektuZrodlowego = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.NumerObiektuZrodlowego);
            }
        }

        /// <summary>
        /// Akcja wywolujaca akcje
        /// </summary>
        public AkcjaWywolaniaPowiadomienia AkcjaWywolujaca
        {
            get { return _akcjaWywolujaca; }
            set
            {
                if (_akcjaWywolujaca == value)
                    return;
                _akcjaWywolujaca = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.AkcjaWywolujaca);
            }
        }

        /// <summary>
        /// Rodzaj powiadomienia
        /// </summary>
        public RodzajPowiadomienia Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value)
                    return;
                _typ = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Typ);
            }
        }

        /// <summary>
        /// Odbiorca
        /// </summary>
        public string Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (String.Equals(_odbiorca, value, StringComparison.Ordinal))
                    return;
                _odbiorca = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Odbiorca);
            }
        }

        /// <summary>
        /// Info czy dane powiadomienie zostalo juz wyslane
        /// </summary>
        public bool CzyWyslane
        {
            get { return _czyWyslane; }
            set
            {
                if (_czyWyslane == value)
                    return;
                _czyWyslane = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyWyslane);
            }
        }

        /// <summary>
        /// Data wyslania powiadomienia
        /// </summary>
        public DateTime DataWyslania
        {
            get { return _dataWyslania; }
            set
            {
                // DateTime.Equals compares ticks only, so two values with the same ticks but a
                // different Kind count as unchanged.
                if (DateTime.Equals(_dataWyslania, value))
                    return;
                _dataWyslania = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.DataWyslania);
            }
        }

        /// <summary>
        /// Data ostatniej proby wyslania powiadomienia
        /// </summary>
        public DateTime DataOstatniejProby
        {
            get { return _ostatniaProba; }
            set
            {
                if (DateTime.Equals(_ostatniaProba, value))
                    return;
                _ostatniaProba = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.DataOstatniejProby);
            }
        }

        /// <summary>
        /// Bledy wystapiajace w trakcie wysylki powiadomienia
        /// </summary>
        public string Bledy
        {
            get { return _bledy; }
            set
            {
                if (String.Equals(_bledy, value, StringComparison.Ordinal))
                    return;
                _bledy = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Bledy);
            }
        }

        /// <summary>
        /// GUID obiektu do odczytu ustawien wysylki powiadomien
        /// </summary>
        public string GuidUstawien
        {
            get { return _guidUstawien; }
            set
            {
                if (String.Equals(_guidUstawien, value, StringComparison.Ordinal))
                    return;
                _guidUstawien = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.GuidUstawien);
            }
        }

        #endregion properties

        #region constructors

        /// <summary>
        /// Konstruktor powiadomienia
        /// </summary>
        public Powiadomienie()
        {
            // Gives every new record a non-null audit object; Konwertruj later replaces it with
            // the one read from the row.
            Audyt = new DaneAudytowe(0);
        }

        #endregion

        #region methods
        /// <summary>
        /// Ustawienie powiadomienia jako wyslane
        /// </summary>
        /// <param name="idUzytkownika">ID uzytkownika modyfikujacego obiekt</param>
        public void UstawJakoWyslane(int idUzytkownika)
        {
            // When values change, notifications fire in this order: DataWyslania, Bledy,
            // CzyWyslane; the audit stamp comes last. Bledy becomes an empty string, not null.
            DataWyslania = DateTime.Now;
            Bledy = String.Empty;
            CzyWyslane = true;
            Audyt.Zmienione(idUzytkownika);
        }

        /// <summary>
        /// Ustawienie powiadomienia jako nie wyslane
        /// </summary>
        /// <param name="komunikat">Komunikat o bledzie</param>
        /// <param name="idUzytkownika">ID uzytkownika modyfikujacego obiekt</param>
        public void UstawBledWyslania(string komunikat, int idUzytkownika)
        {
            // DateTime.MinValue is the same value Konwertruj uses for a null DATA_WYSLANIA, so a
            // failed record carries no sending time. A null komunikat is stored as null.
            DataWyslania = DateTime.MinValue;
            CzyWyslane = false;
            Bledy = komunikat;
            Audyt.Zmienione(idUzytkownika);
        }

        /// <summary>
        /// Metoda konwertujaca wiersz datarow do obiektu powiadomienia
        /// </summary>
        /// <param name="dr">Wiersz</param>
        /// <param name="kultura">Kultura danych</param>
        /// <returns>Powiadomienie</returns>
        public static Powiadomienie Konwertruj(System.Data.DataRow dr, CultureInfo kultura)
        {
            // The initializer runs after the constructor, so DaneAudytowe.Konwertuj(dr) replaces
            // the default audit object. Convert.ToInt32 throws InvalidCastException when ID,
            // AKCJA, RODZAJ_OBIEKTU or TYP holds DBNull. CZY_WYSLANE is true only for text exactly
            // "1"; "0", "true" or DBNull (which prints as an empty string) give false.
            Powiadomienie pow = new Powiadomienie
            {
                ID = Convert.ToInt32(dr["ID"]),
                Audyt = DaneAudytowe.Konwertuj(dr),
                AkcjaWywolujaca = (AkcjaWywolaniaPowiadomienia)Convert.ToInt32(dr["AKCJA"]),
                RodzajObiektuZrodlowego = (RodzajObiektu)Convert.ToInt32(dr["RODZAJ_OBIEKTU"]),
                IdObiektuZrodlowego = dr["ID_OBIEKTU"].ToString(),
                NumerObiektuZrodlowego = dr["NUMER_OBIEKTU"].ToString(),
                Typ = (RodzajPowiadomienia)Convert.ToInt32(dr["TYP"]),
                CzyWyslane = dr["CZY_WYSLANE"].ToString() == "1",
            };
            // A non-null date is turned into text and parsed with kultura, so the text must follow
            // that culture's date format or DateTime.Parse throws FormatException. DBNull yields
            // DateTime.MinValue.
            pow.DataWyslania = dr["DATA_WYSLANIA"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_WYSLANIA"].ToString(), kultura)
                : DateTime.MinValue;
            // DBNull.ToString() returns an empty string, so a null BLEDY column becomes "" rather
            // than null. The same holds for ODBIORCA and GUID_USTAWIEN below.
            pow.Bledy = dr["BLEDY"].ToString();
            // Set after the initializer so the flag lands on the audit object just read from the
            // row. As with CZY_WYSLANE, only "1" means true.
            pow.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            // Same rule as DATA_WYSLANIA: parsed with kultura when present, DateTime.MinValue when
            // DBNull.
            pow.DataOstatniejProby = dr["DATA_PROBY"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_PROBY"].ToString(), kultura)
                : DateTime.MinValue;
            pow.Odbiorca = dr["ODBIORCA"].ToString();
            pow.GuidUstawien = dr["GUID_USTAWIEN"].ToString();
            return pow;
        }

        #endregion methods

    }
}

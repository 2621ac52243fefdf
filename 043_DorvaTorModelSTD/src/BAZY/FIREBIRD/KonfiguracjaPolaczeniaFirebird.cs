/*
 * Holds the settings for connecting to a Firebird database as mostly string properties, each
 * raising PropertyChanged only when its value actually changes, so a bound editor can follow edits
 * field by field. Two methods fill in preset values, one for an embedded local server and one for
 * a remote server. Clone hands the copying to SerializacjaXml.KlonujSerializujac, and the two
 * static Parse overloads copy every setting to and from the Konfiguracja type, converting only the
 * server type between the enum and its text form. Nothing here validates or parses the numeric
 * settings, so Port, Dialekt, the pool sizes, Timeout and the rest stay as text for whatever reads
 * them.
 */
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.ComponentModel;
using System.IO;

namespace DorvaTor.ModelSTD.BAZY.FIREBIRD
{
    /// <summary>
    /// Konfiguracja połączenia z bazą Firebird.
    /// </summary>
    [Serializable]
    public class KonfiguracjaPolaczeniaFirebird : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// A new instance has every string setting null, Pooling false and TypSerwera at the enum's
        /// zero value. Call UstawDomyslneLokalne, UstawDomyslneSerwer or Parse to get a populated
        /// instance.
        /// </summary>
        public KonfiguracjaPolaczeniaFirebird()
        {

        }

        #region Charset

        /// <summary>
        /// Charset, np. UTF8, ISO8859_2
        /// </summary>
        string _Charset;

        /// <summary>
        /// Charset, np. UTF8, ISO8859_2
        /// </summary>
        public string Charset
        {
            get { return this._Charset; }
            set
            {

                // string.Equals is ordinal and null-aware, so setting the same text again raises
                // nothing, while a switch between null and an empty string does count as a change
                // and notifies; every string setter below follows this rule.
                if (!string.Equals(_Charset, value))
                {
                    this._Charset = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Charset)));
                }
            }
        }

        #endregion

        #region BazaDanych

        /// <summary>
        /// Database = path |alias to .fdb file or name for an alias in the aliases.conf file
        /// </summary>
        string _BazaDanych;

        /// <summary>
        /// Database = path |alias to .fdb file or name for an alias in the aliases.conf file
        /// </summary>
        public string BazaDanych
        {
            get { return this._BazaDanych; }
            set
            {
                if (!string.Equals(_BazaDanych, value))
                {
                    this._BazaDanych = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(BazaDanych)));
                }
            }
        }

        #endregion

        #region Zrodlo

        /// <summary>
        /// Nazwa (IP) serwera firebird, np. localhost lub 192.168.52.1
        /// </summary>
        string _Serwer;

        /// <summary>
        /// Nazwa (IP) serwera firebird, np. localhost lub 192.168.52.1
        /// </summary>
        public string Zrodlo
        {
            get { return this._Serwer; }
            set
            {
                // Zrodlo is backed by the field _Serwer, and the notification carries the property
                // name Zrodlo, so a rename must keep the field, the property and the nameof in
                // step.
                if (!string.Equals(_Serwer, value))
                {
                    this._Serwer = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zrodlo)));
                }
            }
        }

        #endregion

        #region Dialekt

        /// <summary>
        /// Dialekt bazy (3)
        /// </summary>
        string _Dialekt;

        /// <summary>
        /// Dialekt bazy (3)
        /// </summary>
        public string Dialekt
        {
            get { return this._Dialekt; }
            set
            {
                if (!string.Equals(_Dialekt, value))
                {
                    this._Dialekt = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dialekt)));
                }
            }
        }

        #endregion

        #region Uzytkownik

        /// <summary>
        /// Nazwa użytkownika
        /// </summary>
        string _Uzytkownik;

        /// <summary>
        /// Nazwa użytkownika
        /// </summary>
        public string Uzytkownik
        {
            get { return this._Uzytkownik; }
            set
            {
                if (!string.Equals(_Uzytkownik, value))
                {
                    this._Uzytkownik = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uzytkownik)));
                }
            }
        }

        #endregion

        #region Haslo

        /// <summary>
        /// Hasło użytkownika
        /// </summary>
        string _Haslo;

        /// <summary>
        /// Hasło użytkownika
        /// </summary>
        public string Haslo
        {
            get { return this._Haslo; }
            set
            {
                if (!string.Equals(_Haslo, value))
                {
                    this._Haslo = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));

                }
            }
        }

        #endregion

        #region Biblioteka

        /// <summary>
        /// Biblioteka: fbclient.dll dla serwera, fbembed.dll dla wersji lokalnej.
        /// </summary>
        string _BibliotekaKliencka;

        /// <summary>
        /// Biblioteka: fbclient.dll dla serwera, fbembed.dll dla wersji lokalnej.
        /// </summary>
        public string Biblioteka
        {
            get { return this._BibliotekaKliencka; }
            set
            {
                // Biblioteka is stored in _BibliotekaKliencka. The local preset puts a library
                // file name here, and the remote preset puts an empty string.
                if (!string.Equals(_BibliotekaKliencka, value))
                {
                    this._BibliotekaKliencka = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Biblioteka)));
                }
            }
        }

        #endregion

        #region CzasZyciaPolaczenia
        /// <summary>
        /// Neither preset touches CzasZyciaPolaczenia, Timeout, RozmiarPakietu or Rola. These
        /// settings keep whatever they held before, null on a new instance, and only change through
        /// their setters or Parse.
        /// </summary>
        string _CzasZyciaPolaczenia;

        public string CzasZyciaPolaczenia
        {
            get { return this._CzasZyciaPolaczenia; }
            set
            {

                if (!string.Equals(_CzasZyciaPolaczenia, value))
                {
                    this._CzasZyciaPolaczenia = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzasZyciaPolaczenia)));
                }
            }
        }

        #endregion

        #region Timeout
        string _Timeout;

        public string Timeout
        {
            get { return this._Timeout; }
            set
            {
                if (!string.Equals(_Timeout, value))
                {
                    this._Timeout = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Timeout)));
                }
            }
        }
        #endregion

        #region PoolMax
        string _PoolMax;

        public string PoolMax
        {
            get { return this._PoolMax; }
            set
            {
                if (!string.Equals(_PoolMax, value))
                {
                    this._PoolMax = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoolMax)));
                }
            }
        }

        #endregion

        #region PoolMin
        string _PoolMin;

        public string PoolMin
        {
            get { return this._PoolMin;}
            set
            {
                if (!string.Equals(_PoolMin, value))
                {
                    this._PoolMin = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoolMin)));
                }
            }
        }
        #endregion

        #region RozmiarPakietu
        string _RozmiarPakietu;

        public string RozmiarPakietu
        {
            get { return this._RozmiarPakietu; }
            set
            {
                if (!string.Equals(_RozmiarPakietu, value))
                {
                    this._RozmiarPakietu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozmiarPakietu)));
                }
            }
        }
        #endregion

        #region Pooling
        /// <summary>
        /// The local preset turns pooling off and the remote one turns it on. Only the remote
        /// preset fills PoolMin and PoolMax, so after the local preset they keep their earlier
        /// values.
        /// </summary>
        bool _pooling;
        public bool Pooling
        {
            get { return this._pooling; }
            set
            {

                if (_pooling != value)
                {
                    this._pooling = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pooling)));
                }
            }
        }
        #endregion

        #region Port

        string _Port;
        public string Port
        {
            get { return this._Port; }
            set
            {

                if (!string.Equals(_Port, value))
                {
                    this._Port = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Port)));
                }
            }
        }

        #endregion

        #region Rola

        string _rola;

        public string Rola
        {
            get { return this._rola; }
            set
            {
                if (!string.Equals(_rola, value))
                {
                    this._rola = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rola)));
                }
            }
        }

        #endregion

        #region TypSerwera

        RodzajSerweraFirebird _TypSerwera;

        public RodzajSerweraFirebird TypSerwera
        {
            get { return this._TypSerwera; }
            set
            {
                // Kept as the enum here; only the Parse overloads turn it into text for
                // Konfiguracja and back.
                if (_TypSerwera != value)
                {
                    this._TypSerwera = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypSerwera)));
                }
            }
        }

        #endregion

        /// <summary>
        /// Ustawia ustawienia połączenia na domyślne ustawienia serwera lokalnego.
        /// </summary>
        public void UstawDomyslneLokalne(string katalogGlownyUstawien)
        {
            // Each assignment goes through its setter, so a bound view gets one PropertyChanged
            // per setting whose value differs. Pool sizes, Timeout, CzasZyciaPolaczenia,
            // RozmiarPakietu and Rola are left as they were.
            this.Charset = "UTF8";
            this.Biblioteka = "fbembed.dll";
            this.Zrodlo = "localhost";
            this.Dialekt = "3";
            this.Port = "3050";
            this.TypSerwera = RodzajSerweraFirebird.Embedded;
            this.Uzytkownik = "sysdba";
            this.Haslo = "masterkey";
            // Path.Combine throws ArgumentNullException when katalogGlownyUstawien is null, and an
            // empty string yields just the file name. Otherwise the name is appended with the
            // platform separator; for example, C:\Dane gives C:\Dane\PP_DB.FDB on Windows.
            this.BazaDanych = Path.Combine(katalogGlownyUstawien, "PP_DB.FDB");
            this.Pooling = false;
        }

        /// <summary>
        /// Ustawia ustawienia połączenia na domyślne ustawienia serwera zdalnego.
        /// </summary>
        public void UstawDomyslneSerwer()
        {
            // Fills the same fields as the local preset plus PoolMin and PoolMax, and switches
            // TypSerwera to Serwer with pooling on. CzasZyciaPolaczenia, Timeout, RozmiarPakietu
            // and Rola still keep their previous values.
            this.Charset = "UTF8";
            // The empty string overwrites the embedded library name that the local preset sets, so
            // switching from the local preset to this one does not leave fbembed.dll behind.
            this.Biblioteka = "";
            this.Zrodlo = "(IP lub nazwa serwera)";
            this.Dialekt = "3";
            this.Port = "3050";
            this.TypSerwera = RodzajSerweraFirebird.Serwer;
            this.Uzytkownik = "sysdba";
            this.Haslo = "masterkey";
            this.BazaDanych = "Ścieżka do pliku: PP_DB.FDB (na serwerze)";
            this.Pooling = true;
            // Pool sizes are text like the other numeric settings, and nothing here checks that
            // "0" and "50" are numbers or that the minimum is below the maximum.
            this.PoolMin = "0";
            this.PoolMax = "50";
        }

        /// <summary>
        /// Kopia obiektu bieżącego.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns object to satisfy ICloneable, so callers must cast the result back to
            // KonfiguracjaPolaczeniaFirebird. The copying itself is done entirely by
            // SerializacjaXml.KlonujSerializujac.
            return SerializacjaXml.KlonujSerializujac(this);
        }

        /// <summary>
        /// Konwersja między konfiguracjami.
        /// </summary>
        /// <param name="ust"></param>
        /// <returns></returns>
        public static KonfiguracjaPolaczeniaFirebird Parse(Konfiguracja ust)
        {
            // Copies the settings one to one through the setters, so a new setting must be added
            // both here and in the reverse overload below or it is lost on conversion. A null ust
            // throws NullReferenceException at the first read.
            KonfiguracjaPolaczeniaFirebird konf = new KonfiguracjaPolaczeniaFirebird();
            konf.BazaDanych = ust.BazaDanych;
            konf.Zrodlo = ust.Zrodlo;
            konf.Biblioteka = ust.Biblioteka;
            konf.Charset = ust.Charset;
            konf.CzasZyciaPolaczenia = ust.CzasZyciaPolaczenia;
            konf.Dialekt = ust.Dialekt;
            konf.Haslo = ust.Haslo;
            konf.Uzytkownik = ust.Uzytkownik;
            konf.PoolMax = ust.PoolMax;
            konf.PoolMin = ust.PoolMin;
            konf.Pooling = ust.Pooling;
            konf.Port = ust.Port;
            konf.Rola = ust.Rola;
            konf.RozmiarPakietu = ust.RozmiarPakietu;
            konf.Timeout = ust.Timeout;
            // The older format keeps the server type as text. Only "0" maps to Serwer; anything
            // else, including null or "2", maps to Embedded.
            konf.TypSerwera = (ust.TypSerwera == "0") ? RodzajSerweraFirebird.Serwer : RodzajSerweraFirebird.Embedded;

            return konf;
        }

        /// <summary>
        /// Konwersja między konfiguracjami.
        /// </summary>
        /// <param name="ust"></param>
        /// <returns></returns>
        public static Konfiguracja Parse(KonfiguracjaPolaczeniaFirebird ust)
        {
            // Builds a fresh Konfiguracja and copies the same fifteen settings in the same order
            // as the overload above, then converts TypSerwera. A null ust throws
            // NullReferenceException.
            Konfiguracja konf = new Konfiguracja();
            konf.BazaDanych = ust.BazaDanych;
            konf.Zrodlo = ust.Zrodlo;
            konf.Biblioteka = ust.Biblioteka;
            konf.Charset = ust.Charset;
            konf.CzasZyciaPolaczenia = ust.CzasZyciaPolaczenia;
            konf.Dialekt = ust.Dialekt;
            konf.Haslo = ust.Haslo;
            konf.Uzytkownik = ust.Uzytkownik;
            konf.PoolMax = ust.PoolMax;
            konf.PoolMin = ust.PoolMin;
            konf.Pooling = ust.Pooling;
            konf.Port = ust.Port;
            konf.Rola = ust.Rola;
            konf.RozmiarPakietu = ust.RozmiarPakietu;
            konf.Timeout = ust.Timeout;
            // This is the inverse of the mapping above: Serwer becomes "0" and every other value
            // becomes "1". A round trip therefore turns any value above 1 into Embedded.
            konf.TypSerwera = (ust.TypSerwera == RodzajSerweraFirebird.Serwer) ? "0" : "1";

            return konf;
        }

        #region NotificationProperty

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field, so binary
        /// serialization of the settings does not try to serialize the subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is read into a local first, so a subscriber removed on another thread
        /// between the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}

/*
 * Holds a set of flags, regex patterns, insurance amounts and package defaults, saves them to one
 * settings file, and reports each change to listeners. Every public property is backed by a
 * private field. Its setter stores the value and raises PropertyChanged only when the new value
 * differs from the stored one. The constructor seeds a few non-zero defaults. Odczytaj loads the
 * saved object or falls back to a freshly constructed one, and Zapisz writes the current state
 * back under the same file name.
 */
namespace DorvaTor.WFMAG.DO_ALLEGRO_INPOST
{
    #region USING
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using System;
    using System.ComponentModel;
    #endregion

    /// <summary>
    /// Ustawienia aplikacji, która jest wywoływana ze sferowskiego Menadżera xml (WfMag).
    /// </summary>
    [Serializable]
    public class WfMagDoAllegroInpostUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the file name is fixed here; the folder comes from MiejsceZapisu.Ustawienia. Zapisz
        /// and Odczytaj meet at the same file because both use this constant with that location.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_allegro_inpost_ustawienia.xml";
        /// <summary>
        /// Backing fields. Within this class each one is written only through its property, so the
        /// change check and the notification stay in one place.
        /// </summary>
        private bool _autoLabels;
        private bool _idUzytkownikaZUwag;
        /// <summary>
        /// Pattern text is stored exactly as given. Nothing here checks that it compiles, and it
        /// starts as null.
        /// </summary>
        private string _idUzytkownikaZUwagRegEx;
        private bool _idUzytkownikaStale;
        private string _idUzytkownikaStaleWartosc;

        private bool _idPlatnosciZUwag;
        private string _idPlatnosciZUwagRegEx;
        private bool _idPlatnosciZNrZamKlienta;

        /// <summary>
        /// Starts as null, while DodajNumerDokumentuDoOpisuZawartosci starts true from the
        /// constructor.
        /// </summary>
        private string _stalyOpisZawartosci;
        private bool _dodajNumerDokumentuDoOpisuZawartosci;
        private bool _nieWyznaczajPaczkomatu;
        private bool _paczkomatZPunktuOdbioru;
        private bool _paczkomatZUwag;
        private string _paczkomatZUwagRegex;
        private TypPaczkiPaczkomat _typPaczki;

        /// <summary>
        /// Insurance is configured per package type as two flags and an amount. The constructor
        /// turns on only the Stale flag for each type, and the amounts start at 0.
        /// </summary>
        private bool _ubezpieczeniePaczkomatZWartosci;
        private bool _staleUbezpieczeniePaczkomat;
        private decimal _kwotaUbezpieczeniaPaczkomat;

        private bool _ubezpieczenieMiniPaczkaZWartosci;
        private bool _staleUbezpieczenieMiniPaczka;
        private decimal _kwotaUbezpieczeniaMiniPaczka;

        private SposobNadaniaPrzesylki _domyslnySposobNadaniaPrzesylki;
        private string _domyslnaWaluta;
        private bool _wagaZPozycjiDokumentu;
        private decimal _domyslnaWagaPaczki;
        private decimal _domyslnaDlugosc;
        private decimal _domyslnaWysokosc;
        private decimal _domyslnaSzerokosc;

        /// <summary>
        /// Assignments go through the properties, but no handler can be attached yet, so the
        /// PropertyChanged calls they make find a null event and do nothing. Fields not set here
        /// start at false, null, 0 or the enum's zero value.
        /// </summary>
        public WfMagDoAllegroInpostUstawienia()
        {
            this.DodajNumerDokumentuDoOpisuZawartosci = true;
            this.IdUzytkownikaZUwag = true;
            this.IdPlatnosciZUwag = true;

            this.StaleUbezpieczenieMiniPaczka = true;
            this.StaleUbezpieczeniePaczkomat = true;

            // Set explicitly so that a new instance does not hold the enum's zero value for this
            // setting.
            this.DomyslnySposobNadaniaPrzesylki = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
            // Currency is free text; the setter accepts any string, including null.
            this.DomyslnaWaluta = "PLN";
        }

        /// <summary>
        /// The same pattern is used by every property below. The setter compares the value with the
        /// stored one, and only on a difference stores it and raises PropertyChanged with the event
        /// args kept in Name for that property. For example, setting AutoLabels = true while it is
        /// already true raises nothing.
        /// </summary>
        public bool AutoLabels
        {
            get { return this._autoLabels; }
            set { if (this._autoLabels != value) { this._autoLabels = value; this.NotifyPropertyChanged(Name.AutoLabels); } }
        }

        public bool IdUzytkownikaZUwag
        {
            get { return this._idUzytkownikaZUwag; }
            set { if (this._idUzytkownikaZUwag != value) { this._idUzytkownikaZUwag = value; this.NotifyPropertyChanged(Name.IdUzytkownikaZUwag); } }
        }

        /// <summary>
        /// For strings the != test compares contents ordinally. Assigning an equal string built
        /// elsewhere therefore raises no event, and neither does assigning null when the field is
        /// already null.
        /// </summary>
        public string IdUzytkownikaZUwagRegEx
        {
            get { return this._idUzytkownikaZUwagRegEx; }
            set { if (this._idUzytkownikaZUwagRegEx != value) { this._idUzytkownikaZUwagRegEx = value; this.NotifyPropertyChanged(Name.IdUzytkownikaZUwagRegEx); } }
        }

        public bool IdUzytkownikaStale
        {
            get { return this._idUzytkownikaStale; }
            set { if (this._idUzytkownikaStale != value) { this._idUzytkownikaStale = value; this.NotifyPropertyChanged(Name.IdUzytkownikaStale); } }
        }

        public string IdUzytkownikaStaleWartosc
        {
            get { return this._idUzytkownikaStaleWartosc; }
            set { if (this._idUzytkownikaStaleWartosc != value) { this._idUzytkownikaStaleWartosc = value; this.NotifyPropertyChanged(Name.IdUzytkownikaStaleWartosc); } }
        }

        public bool IdPlatnosciZUwag
        {
            get { return this._idPlatnosciZUwag; }
            set { if (this._idPlatnosciZUwag != value) { this._idPlatnosciZUwag = value; this.NotifyPropertyChanged(Name.IdPlatnosciZUwag); } }
        }

        public string IdPlatnosciZUwagRegEx
        {
            get { return this._idPlatnosciZUwagRegEx; }
            set { if (this._idPlatnosciZUwagRegEx != value) { this._idPlatnosciZUwagRegEx = value; this.NotifyPropertyChanged(Name.IdPlatnosciZUwagRegEx); } }
        }

        public bool IdPlatnosciZNrZamKlienta
        {
            get { return this._idPlatnosciZNrZamKlienta; }
            set { if (this._idPlatnosciZNrZamKlienta != value) { this._idPlatnosciZNrZamKlienta = value; this.NotifyPropertyChanged(Name.IdPlatnosciZNrZamKlienta); } }
        }

        public string StalyOpisZawartosci
        {
            get { return this._stalyOpisZawartosci; }
            set { if (this._stalyOpisZawartosci != value) { this._stalyOpisZawartosci = value; this.NotifyPropertyChanged(Name.StalyOpisZawartosci); } }
        }

        public bool DodajNumerDokumentuDoOpisuZawartosci
        {
            get { return this._dodajNumerDokumentuDoOpisuZawartosci; }
            set { if (this._dodajNumerDokumentuDoOpisuZawartosci != value) { this._dodajNumerDokumentuDoOpisuZawartosci = value; this.NotifyPropertyChanged(Name.DodajNumerDokumentuDoOpisuZawartosci); } }
        }

        public bool NieWyznbaczajPaczkomatu
        {
            get { return this._nieWyznaczajPaczkomatu; }
            set { if (this._nieWyznaczajPaczkomatu != value) { this._nieWyznaczajPaczkomatu = value; this.NotifyPropertyChanged(Name.NieWyznbaczajPaczkomatu); } }
        }

        public bool PaczkomatZPunktuOdbioru
        {
            get { return this._paczkomatZPunktuOdbioru; }
            set { if (this._paczkomatZPunktuOdbioru != value) { this._paczkomatZPunktuOdbioru = value; this.NotifyPropertyChanged(Name.PaczkomatZPunktuOdbioru); } }
        }

        public bool PaczkomatZUwag
        {
            get { return this._paczkomatZUwag; }
            set { if (this._paczkomatZUwag != value) { this._paczkomatZUwag = value; this.NotifyPropertyChanged(Name.PaczkomatZUwag); } }
        }

        public string PaczkomatZUwagRegex
        {
            get { return this._paczkomatZUwagRegex; }
            set { if (this._paczkomatZUwagRegex != value) { this._paczkomatZUwagRegex = value; this.NotifyPropertyChanged(Name.PaczkomatZUwagRegex); } }
        }

        /// <summary>
        /// Not set in the constructor, so a new instance holds the enum's zero value until a stored
        /// value or the user changes it.
        /// </summary>
        public TypPaczkiPaczkomat TypPaczki
        {
            get { return this._typPaczki; }
            set { if (this._typPaczki != value) { this._typPaczki = value; this.NotifyPropertyChanged(Name.TypPaczki); } }
        }

        public bool UbezpieczeniePaczkomatZWartosci
        {
            get { return this._ubezpieczeniePaczkomatZWartosci; }
            set { if (this._ubezpieczeniePaczkomatZWartosci != value) { this._ubezpieczeniePaczkomatZWartosci = value; this.NotifyPropertyChanged(Name.UbezpieczeniePaczkomatZWartosci); } }
        }

        public bool StaleUbezpieczeniePaczkomat
        {
            get { return this._staleUbezpieczeniePaczkomat; }
            set { if (this._staleUbezpieczeniePaczkomat != value) { this._staleUbezpieczeniePaczkomat = value; this.NotifyPropertyChanged(Name.StaleUbezpieczeniePaczkomat); } }
        }

        /// <summary>
        /// Decimal equality ignores trailing zeros. Changing 10.0 to 10.00 therefore keeps the old
        /// 10.0 in the field and raises no event.
        /// </summary>
        public decimal KwotaUbezpieczeniaPaczkomat
        {
            get { return this._kwotaUbezpieczeniaPaczkomat; }
            set { if (this._kwotaUbezpieczeniaPaczkomat != value) { this._kwotaUbezpieczeniaPaczkomat = value; this.NotifyPropertyChanged(Name.KwotaUbezpieczeniaPaczkomat); } }
        }

        public bool UbezpieczenieMiniPaczkaZWartosci
        {
            get { return this._ubezpieczenieMiniPaczkaZWartosci; }
            set { if (this._ubezpieczenieMiniPaczkaZWartosci != value) { this._ubezpieczenieMiniPaczkaZWartosci = value; this.NotifyPropertyChanged(Name.UbezpieczenieMiniPaczkaZWartosci); } }
        }

        public bool StaleUbezpieczenieMiniPaczka
        {
            get { return this._staleUbezpieczenieMiniPaczka; }
            set { if (this._staleUbezpieczenieMiniPaczka != value) { this._staleUbezpieczenieMiniPaczka = value; this.NotifyPropertyChanged(Name.StaleUbezpieczenieMiniPaczka); } }
        }

        public decimal KwotaUbezpieczeniaMiniPaczka
        {
            get { return this._kwotaUbezpieczeniaMiniPaczka; }
            set { if (this._kwotaUbezpieczeniaMiniPaczka != value) { this._kwotaUbezpieczeniaMiniPaczka = value; this.NotifyPropertyChanged(Name.KwotaUbezpieczeniaMiniPaczka); } }
        }

        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki
        {
            get { return this._domyslnySposobNadaniaPrzesylki; }
            set { if (this._domyslnySposobNadaniaPrzesylki != value) { this._domyslnySposobNadaniaPrzesylki = value; this.NotifyPropertyChanged(Name.DomyslnySposobNadaniaPrzesylki); } }
        }

        public string DomyslnaWaluta
        {
            get { return this._domyslnaWaluta; }
            set { if (this._domyslnaWaluta != value) { this._domyslnaWaluta = value; this.NotifyPropertyChanged(Name.DomyslnaWaluta); } }
        }

        public bool WagaZPozycjiDokumentu
        {
            get { return this._wagaZPozycjiDokumentu; }
            set { if (this._wagaZPozycjiDokumentu != value) { this._wagaZPozycjiDokumentu = value; this.NotifyPropertyChanged(Name.WagaZPozycjiDokumentu); } }
        }

        /// <summary>
        /// Weight and the three dimensions are plain decimals with no range check, so zero or
        /// negative values are stored as given.
        /// </summary>
        public decimal DomyslnaWagaPaczki
        {
            get { return this._domyslnaWagaPaczki; }
            set { if (this._domyslnaWagaPaczki != value) { this._domyslnaWagaPaczki = value; this.NotifyPropertyChanged(Name.DomyslnaWagaPaczki); } }
        }

        public decimal DomyslnaDlugosc
        {
            get { return this._domyslnaDlugosc; }
            set { if (this._domyslnaDlugosc != value) { this._domyslnaDlugosc = value; this.NotifyPropertyChanged(Name.DomyslnaDlugosc); } }
        }

        public decimal DomyslnaWysokosc
        {
            get { return this._domyslnaWysokosc; }
            set { if (this._domyslnaWysokosc != value) { this._domyslnaWysokosc = value; this.NotifyPropertyChanged(Name.DomyslnaWysokosc); } }
        }

        public decimal DomyslnaSzerokosc
        {
            get { return this._domyslnaSzerokosc; }
            set { if (this._domyslnaSzerokosc != value) { this._domyslnaSzerokosc = value; this.NotifyPropertyChanged(Name.DomyslnaSzerokosc); } }
        }

        /// <summary>
        /// Writes the whole object, including values still equal to the defaults, under NAZWA_PLIKU
        /// in the settings location. No exception is caught here, so any error from Serializacja
        /// reaches the caller.
        /// </summary>
        public void Zapisz() => Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

        /// <summary>
        /// When deserialization returns null, a new instance carrying the constructor defaults is
        /// returned instead, so callers never get null from this method.
        /// </summary>
        public static WfMagDoAllegroInpostUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<WfMagDoAllegroInpostUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoAllegroInpostUstawienia();
        }

        /// <summary>
        /// The attribute targets the event's compiler-generated backing field. Under runtime
        /// serialization, attached handlers are therefore not written out with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. operator reads the delegate once, so removing the last handler at the same moment
        /// cannot cause a NullReferenceException. With no subscribers the call does nothing.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) => this.PropertyChanged?.Invoke(this, eventArgs);
    }

}

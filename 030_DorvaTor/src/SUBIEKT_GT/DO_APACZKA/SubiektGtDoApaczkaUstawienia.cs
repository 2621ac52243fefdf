/*
 * Holds the user's settings for turning documents from the SUBIEKT_GT side into APACZKA shipments,
 * and loads and saves them as one object. Each property follows the same pattern: the setter
 * compares the new value with the backing field, returns early when they are equal, and otherwise
 * stores it and raises PropertyChanged under the property's own name, so a bound view refreshes
 * only on real changes. The constructor sets a few defaults and leaves everything else at the
 * language defaults. Odczytaj builds an instance from the stored file, or a default one when that
 * yields nothing, and Zapisz writes the current instance back to the same file name and location.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_APACZKA
{
    /// <summary>
    /// Marks the type for runtime serialization; the event's backing field is excluded further
    /// down, so handlers attached by a view never travel with the data.
    /// </summary>
    [Serializable]
    public class SubiektGtDoApaczkaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Nazwa pliku dla serializacji
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_apaczka_ustawienia.xml";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SubiektGtDoApaczkaUstawienia()
        {
            //domyślne wartości po utworzeniu obiektu
            DodajNumerDokumentuDoOpisu = true;
            // A fresh instance turns on both document-number flags, one for OPIS and one for
            // NRREF; every other flag not set here starts false, every string starts null and
            // every decimal starts at 0.
            DodajNumerDokumentuDoNrRef = true;
            DomyslnyTypPaczki = TypPaczkiApaczka.Paczka;
            WagaZDokumentu = true;
            WstawDomyslnaWartosc = true;
            // This list starts empty, so callers can add entries without a null check;
            // PolaWlasneDoSymboluPaczkomatu gets no list here and stays null until something
            // assigns one.
            PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>();

            // This is the same value a bool field already has, so it changes nothing; it only
            // states the default explicitly next to the others.
            UstawGodzineGraniczna = false;
        }

        #region --- OPCJE WSPÓLNE ---

        /// <summary>
        /// The value is stored exactly as given, with no format or length check; null and empty
        /// strings are both accepted.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "pl" to "PL" counts as a
                // change and raises the event, while assigning null over null or an identical
                // string raises nothing.
                if (string.Equals(_numerRachunkuBankowego, value, StringComparison.Ordinal)) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged(nameof(NumerRachunkuBankowego));
            }
        }
        private string _numerRachunkuBankowego;

        #endregion

        #region --- OPCJE DLA PRZESYŁKI "DODAJ NOWĄ PRZESYŁKĘ" ---

        /// <summary>
        /// A free-text description kept as typed; like the other strings here it may be null, since
        /// the constructor never assigns it.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }
        private string _stalyOpisZawartosci;

        /// <summary>
        /// Dodaje do OPIS numer dokumentu
        /// </summary>
        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _dodajNumerDokumentuDoOpisu; }
            set
            {
                if (_dodajNumerDokumentuDoOpisu == value) return;
                _dodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }
        private bool _dodajNumerDokumentuDoOpisu;

        /// <summary>
        /// Dodaje do OPIS numer źródłowy
        /// </summary>
        public bool DodajNumerZrodlowyDoOpisu
        {
            get { return _dodajNumerZrodlowyDoOpisu; }
            set
            {
                if (_dodajNumerZrodlowyDoOpisu == value) return;
                _dodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu));
            }
        }
        private bool _dodajNumerZrodlowyDoOpisu;

        /// <summary>
        /// Dodaje do OPIS numer końcowy
        /// </summary>
        public bool DodajNumerKoncowyDoOpis
        {
            get { return _dodajNumerKoncowyDoOpis; }
            set
            {
                if (_dodajNumerKoncowyDoOpis == value) return;
                _dodajNumerKoncowyDoOpis = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoOpis));
            }
        }
        private bool _dodajNumerKoncowyDoOpis;

        /// <summary>
        /// Dodaje do OPIS numer oryginału
        /// </summary>
        public bool DodajNumerOryginaluDoOpisu
        {
            get { return _dodajNumerOryginaluDoOpisu; }
            set
            {
                if (_dodajNumerOryginaluDoOpisu == value) return;
                _dodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerOryginaluDoOpisu));
            }
        }
        private bool _dodajNumerOryginaluDoOpisu;

        /// <summary>
        /// Dodaje do OPIS zawartość pól własnych
        /// </summary>
        public bool WstawiajZawartoscPolaWlasnegoDoOpisu
        {
            get { return _wstawiajZawartoscPolaWlasnegoDoOpisu; }
            set
            {
                if (_wstawiajZawartoscPolaWlasnegoDoOpisu == value) return;
                _wstawiajZawartoscPolaWlasnegoDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajZawartoscPolaWlasnegoDoOpisu));
            }
        }
        private bool _wstawiajZawartoscPolaWlasnegoDoOpisu;

        /// <summary>
        /// Holds the custom-field entries chosen for OPIS; it is used alongside the
        /// WstawiajZawartoscPolaWlasnegoDoOpisu flag, but nothing here ties the two together or
        /// clears the list when the flag is off.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
        {
            get { return _polaWlasneWstawianeDoOpisu; }
            set
            {
                // object.Equals on a List compares references, so assigning a new list with the
                // same items still raises the event, while adding to or removing from the current
                // list in place raises nothing.
                if (Equals(_polaWlasneWstawianeDoOpisu, value)) return;
                _polaWlasneWstawianeDoOpisu = value;
                OnPropertyChanged(nameof(PolaWlasneWstawianeDoOpisu));
            }
        }
        private List<PoleWlasneSubiektGT> _polaWlasneWstawianeDoOpisu;

        /// <summary>
        /// Dodaje do NRREF numer dokumentu
        /// </summary>
        public bool DodajNumerDokumentuDoNrRef
        {
            get { return _dodajNumerDokumentuDoNrRef; }
            set
            {
                if (_dodajNumerDokumentuDoNrRef == value) return;
                _dodajNumerDokumentuDoNrRef = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoNrRef));
            }
        }
        private bool _dodajNumerDokumentuDoNrRef;

        /// <summary>
        /// Dodaje do NRREF numer źródłowy
        /// </summary>
        public bool DodajNumerZrodlowyDoNrRef
        {
            get { return _dodajNumerZrodlowyDoNrRef; }
            set
            {
                if (_dodajNumerZrodlowyDoNrRef == value) return;
                _dodajNumerZrodlowyDoNrRef = value;
                OnPropertyChanged(nameof(DodajNumerZrodlowyDoNrRef));
            }
        }
        private bool _dodajNumerZrodlowyDoNrRef;

        /// <summary>
        /// Dodaje do NRREF numer końcowy
        /// </summary>
        public bool DodajNumerKoncowyNrRef
        {
            get { return _dodajNumerKoncowyNrRef; }
            set
            {
                if (_dodajNumerKoncowyNrRef == value) return;
                _dodajNumerKoncowyNrRef = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyNrRef));
            }
        }
        private bool _dodajNumerKoncowyNrRef;

        /// <summary>
        /// Dodaje do NRREF numer oryginału
        /// </summary>
        public bool DodajNumerOryginaluNrRef
        {
            get { return _dodajNumerOryginaluNrRef; }
            set
            {
                if (_dodajNumerOryginaluNrRef == value) return;
                _dodajNumerOryginaluNrRef = value;
                OnPropertyChanged(nameof(DodajNumerOryginaluNrRef));
            }
        }
        private bool _dodajNumerOryginaluNrRef;

        /// <summary>
        /// Przedział czasowy odbioru paczki
        /// </summary>
        public string GodzinaOdbioruOd
        {
            // Start and end of the pickup window are separate free strings; nothing here checks
            // their format or that GodzinaOdbioruOd comes before GodzinaOdbioruDo.
            get { return _godzinaOdbioruOd; }
            set
            {
                if (string.Equals(_godzinaOdbioruOd, value, StringComparison.Ordinal)) return;
                _godzinaOdbioruOd = value;
                OnPropertyChanged(nameof(GodzinaOdbioruOd));
            }
        }
        private string _godzinaOdbioruOd;

        /// <summary>
        /// Przedział czasowy odbioru paczki
        /// </summary>
        public string GodzinaOdbioruDo
        {
            // Setting this alone does not touch GodzinaOdbioruOd, so a caller changing the window
            // must assign both values.
            get { return _godzinaOdbioruDo; }
            set
            {
                if (string.Equals(_godzinaOdbioruDo, value, StringComparison.Ordinal)) return;
                _godzinaOdbioruDo = value;
                OnPropertyChanged(nameof(GodzinaOdbioruDo));
            }
        }
        private string _godzinaOdbioruDo;

        /// <summary>
        /// The flag and GodzinaGraniczna are independent: turning the flag off keeps the stored
        /// time, and setting a time does not turn the flag on.
        /// </summary>
        public bool UstawGodzineGraniczna
        {
            get { return _ustawGodzineGraniczna; }
            set
            {
                if (_ustawGodzineGraniczna == value) return;
                _ustawGodzineGraniczna = value;
                OnPropertyChanged(nameof(UstawGodzineGraniczna));
            }
        }
        private bool _ustawGodzineGraniczna;

        /// <summary>
        /// An unvalidated string, null on a fresh instance; code that reads it when
        /// UstawGodzineGraniczna is true has to handle null or empty.
        /// </summary>
        public string GodzinaGraniczna
        {
            get { return _godzinaGraniczna; }
            set
            {
                if (string.Equals(_godzinaGraniczna, value, StringComparison.Ordinal)) return;
                _godzinaGraniczna = value;
                OnPropertyChanged(nameof(GodzinaGraniczna));
            }
        }
        private string _godzinaGraniczna;

        /// <summary>
        /// Like the other option flags, this one starts false and only stores the user's choice; no
        /// rule here links it to any other setting.
        /// </summary>
        public bool ZaznaczZwrodDokumentow
        {
            get { return _zaznaczZwrodDokumentow; }
            set
            {
                if (_zaznaczZwrodDokumentow == value) return;
                _zaznaczZwrodDokumentow = value;
                OnPropertyChanged(nameof(ZaznaczZwrodDokumentow));
            }
        }
        private bool _zaznaczZwrodDokumentow;

        public bool ZaznaczDoreczenieDoOsPrywatnej
        {
            get { return _zaznaczDoreczenieDoOsPrywatnej; }
            set
            {
                if (_zaznaczDoreczenieDoOsPrywatnej == value) return;
                _zaznaczDoreczenieDoOsPrywatnej = value;
                OnPropertyChanged(nameof(ZaznaczDoreczenieDoOsPrywatnej));
            }
        }
        private bool _zaznaczDoreczenieDoOsPrywatnej;

        /// <summary>
        /// Independent of the other delivery options, so any combination of them, including all
        /// true at once, can be stored.
        /// </summary>
        public bool DostawaWSobote
        {
            get { return _dostawaWSobote; }
            set
            {
                if (_dostawaWSobote == value) return;
                _dostawaWSobote = value;
                OnPropertyChanged(nameof(DostawaWSobote));
            }
        }
        private bool _dostawaWSobote;

        public bool DostarczenieWlasne
        {
            get { return _dostarczenieWlasne; }
            set
            {
                if (_dostarczenieWlasne == value) return;
                _dostarczenieWlasne = value;
                OnPropertyChanged(nameof(DostarczenieWlasne));
            }
        }
        private bool _dostarczenieWlasne;

        public bool PodpisOsobyDoroslej
        {
            get { return _podpisOsobyDoroslej; }
            set
            {
                if (_podpisOsobyDoroslej == value) return;
                _podpisOsobyDoroslej = value;
                OnPropertyChanged(nameof(PodpisOsobyDoroslej));
            }
        }
        private bool _podpisOsobyDoroslej;

        /// <summary>
        /// Starts true from the constructor, while WstawiajWageDomyslna starts false; the class
        /// does not keep the two mutually exclusive, so both may end up true.
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return _wagaZDokumentu; }
            set
            {
                if (_wagaZDokumentu == value) return;
                _wagaZDokumentu = value;
                OnPropertyChanged(nameof(WagaZDokumentu));
            }
        }
        private bool _wagaZDokumentu;

        /// <summary>
        /// Works as a pair with DomyslnaWaga, which starts at 0; enabling this flag without setting
        /// a weight leaves a stored default of 0.
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            get { return _wstawiajWageDomyslna; }
            set
            {
                if (_wstawiajWageDomyslna == value) return;
                _wstawiajWageDomyslna = value;
                OnPropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }
        private bool _wstawiajWageDomyslna;

        /// <summary>
        /// No range check: negative or zero weights are stored just like positive ones.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                // decimal.Equals compares numeric value, not scale, so setting 2.50 over a stored
                // 2.5 counts as no change and returns early; the field keeps 2.5 and no event is
                // raised.
                if (decimal.Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }
        private decimal _domyslnaWaga;

        /// <summary>
        /// Starts as TypPaczkiApaczka.Paczka from the constructor; the setter checks only equality,
        /// so any value of the enum type, including one cast from an unnamed number, is stored as
        /// is.
        /// </summary>
        public TypPaczkiApaczka DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                if (_domyslnyTypPaczki == value) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(nameof(DomyslnyTypPaczki));
            }
        }
        private TypPaczkiApaczka _domyslnyTypPaczki;

        /// <summary>
        /// Dimensions for the new-shipment path; they are kept apart from the ...Paczkomaty
        /// dimensions below, and changing one set does not affect the other.
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (decimal.Equals(_domyslnaDlugosc, value)) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(nameof(DomyslnaDlugosc));
            }
        }
        private decimal _domyslnaDlugosc;

        public decimal DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (decimal.Equals(_domyslnaSzerokosc, value)) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }
        private decimal _domyslnaSzerokosc;

        public decimal DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (decimal.Equals(_domyslnaWysokosc, value)) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(nameof(DomyslnaWysokosc));
            }
        }
        private decimal _domyslnaWysokosc;

        /// <summary>
        /// Stored without regard to the entered dimensions; nothing here derives this flag from
        /// DomyslnaDlugosc, DomyslnaSzerokosc or DomyslnaWysokosc.
        /// </summary>
        public bool ZaznaczDuzaPaczka
        {
            get { return _zaznaczDuzaPaczka; }
            set
            {
                if (_zaznaczDuzaPaczka == value) return;
                _zaznaczDuzaPaczka = value;
                OnPropertyChanged(nameof(ZaznaczDuzaPaczka));
            }
        }
        private bool _zaznaczDuzaPaczka;

        public bool ZaznaczNietypowaPaczka
        {
            get { return _zaznaczNietypowaPaczka; }
            set
            {
                if (_zaznaczNietypowaPaczka == value) return;
                _zaznaczNietypowaPaczka = value;
                OnPropertyChanged(nameof(ZaznaczNietypowaPaczka));
            }
        }
        private bool _zaznaczNietypowaPaczka;

        /// <summary>
        /// Starts false, while WstawDomyslnaWartosc starts true; as with weight, the two flags are
        /// not kept exclusive here.
        /// </summary>
        public bool WstawWartoscZDokumentu
        {
            get { return _wstawWartoscZDokumentu; }
            set
            {
                if (_wstawWartoscZDokumentu == value) return;
                _wstawWartoscZDokumentu = value;
                OnPropertyChanged(nameof(WstawWartoscZDokumentu));
            }
        }
        private bool _wstawWartoscZDokumentu;

        /// <summary>
        /// On by default with DomyslnaWartoscPaczki still 0, so a fresh instance carries an enabled
        /// default value of zero until one is entered.
        /// </summary>
        public bool WstawDomyslnaWartosc
        {
            get { return _wstawDomyslnaWartosc; }
            set
            {
                if (_wstawDomyslnaWartosc == value) return;
                _wstawDomyslnaWartosc = value;
                OnPropertyChanged(nameof(WstawDomyslnaWartosc));
            }
        }
        private bool _wstawDomyslnaWartosc;

        /// <summary>
        /// Any decimal is accepted, negatives included; change detection follows the same
        /// numeric-equality rule as DomyslnaWaga.
        /// </summary>
        public decimal DomyslnaWartoscPaczki
        {
            get { return _domyslnaWartoscPaczki; }
            set
            {
                if (decimal.Equals(_domyslnaWartoscPaczki, value)) return;
                _domyslnaWartoscPaczki = value;
                OnPropertyChanged(nameof(DomyslnaWartoscPaczki));
            }
        }
        private decimal _domyslnaWartoscPaczki;

        /// <summary>
        /// The getter, the setter and nameof all use the same identifier with its accented letter,
        /// so the raised name always matches the bound property.
        /// </summary>
        public string DomyślnaOsobaKontaktowa
        {
            get { return _domyślnaOsobaKontaktowa; }
            set
            {
                if (string.Equals(_domyślnaOsobaKontaktowa, value, StringComparison.Ordinal)) return;
                _domyślnaOsobaKontaktowa = value;
                OnPropertyChanged(nameof(DomyślnaOsobaKontaktowa));
            }
        }
        private string _domyślnaOsobaKontaktowa;

        #endregion

        #region --- OPCJE DLA PRZESYŁKI "NADANIE DZIŚ LUB W WYBRANYM TERMINIE" ---

        /// <summary>
        /// Heads the settings for the "send today or on a chosen date" path; its fields are
        /// separate from those of the new-shipment group above.
        /// </summary>
        public bool NadanieWPaczkomacie
        {
            get { return _nadanieWPaczkomacie; }
            set
            {
                if (_nadanieWPaczkomacie == value) return;
                _nadanieWPaczkomacie = value;
                OnPropertyChanged(nameof(NadanieWPaczkomacie));
            }
        }
        private bool _nadanieWPaczkomacie;

        /// <summary>
        /// The backing field is spelled differently from the property, but the event uses
        /// nameof(DomyslnyPaczkomatNadawczy), so listeners receive the property name and not the
        /// field name.
        /// </summary>
        public string DomyslnyPaczkomatNadawczy
        {
            get { return _domyślnyPaczkomatNadawczy; }
            set
            {
                if (string.Equals(_domyślnyPaczkomatNadawczy, value, StringComparison.Ordinal)) return;
                _domyślnyPaczkomatNadawczy = value;
                OnPropertyChanged(nameof(DomyslnyPaczkomatNadawczy));
            }
        }
        private string _domyślnyPaczkomatNadawczy;

        /// <summary>
        /// Separate default dimensions for the NadanieWPaczkomacie path; they start at 0 and are
        /// not copied from DomyslnaDlugosc and its siblings.
        /// </summary>
        public decimal DomyslnaDlugoscPaczkomaty
        {
            get { return _domyslnaDlugoscPaczkomaty; }
            set
            {
                if (decimal.Equals(_domyslnaDlugoscPaczkomaty, value)) return;
                _domyslnaDlugoscPaczkomaty = value;
                OnPropertyChanged(nameof(DomyslnaDlugoscPaczkomaty));
            }
        }
        private decimal _domyslnaDlugoscPaczkomaty;

        public decimal DomyslnaSzerokoscPaczkomaty
        {
            get { return _domyslnaSzerokoscPaczkomaty; }
            set
            {
                if (decimal.Equals(_domyslnaSzerokoscPaczkomaty, value)) return;
                _domyslnaSzerokoscPaczkomaty = value;
                OnPropertyChanged(nameof(DomyslnaSzerokoscPaczkomaty));
            }
        }
        private decimal _domyslnaSzerokoscPaczkomaty;

        public decimal DomyslnaWysokoscPaczkomaty
        {
            get { return _domyslnaWysokoscPaczkomaty; }
            set
            {
                if (decimal.Equals(_domyslnaWysokoscPaczkomaty, value)) return;
                _domyslnaWysokoscPaczkomaty = value;
                OnPropertyChanged(nameof(DomyslnaWysokoscPaczkomaty));
            }
        }
        private decimal _domyslnaWysokoscPaczkomaty;

        /// <summary>
        /// This flag and SymbolPaczkomatuZPolaWlasnego are independent, so both sources can be
        /// enabled at once; the class sets no order between them.
        /// </summary>
        public bool SymbolPaczkomatuZUwag
        {
            get { return _symbolPaczkomatuZUwag; }
            set
            {
                if (_symbolPaczkomatuZUwag == value) return;
                _symbolPaczkomatuZUwag = value;
                OnPropertyChanged(nameof(SymbolPaczkomatuZUwag));
            }
        }
        private bool _symbolPaczkomatuZUwag;

        /// <summary>
        /// The pattern is kept as plain text; it is neither compiled nor checked here, so an
        /// invalid pattern is stored without error and only fails wherever it is later used.
        /// </summary>
        public string SymbolPaczkomatuZUwagRegex
        {
            get { return _symbolPaczkomatuZUwagRegex; }
            set
            {
                if (string.Equals(_symbolPaczkomatuZUwagRegex, value, StringComparison.Ordinal)) return;
                _symbolPaczkomatuZUwagRegex = value;
                OnPropertyChanged(nameof(SymbolPaczkomatuZUwagRegex));
            }
        }
        private string _symbolPaczkomatuZUwagRegex;

        public bool SymbolPaczkomatuZPolaWlasnego
        {
            get { return _symbolPaczkomatuZPolaWlasnego; }
            set
            {
                if (_symbolPaczkomatuZPolaWlasnego == value) return;
                _symbolPaczkomatuZPolaWlasnego = value;
                OnPropertyChanged(nameof(SymbolPaczkomatuZPolaWlasnego));
            }
        }
        private bool _symbolPaczkomatuZPolaWlasnego;

        /// <summary>
        /// Unlike PolaWlasneWstawianeDoOpisu, this list is never created in the constructor, so on
        /// a fresh instance it is null, and readers must allow for that before iterating it.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneDoSymboluPaczkomatu
        {
            get { return _polaWlasneDoSymboluPaczkomatu; }
            set
            {
                // Reference equality again: replacing the list raises the event even with
                // identical contents, while editing the existing list does not.
                if (Equals(_polaWlasneDoSymboluPaczkomatu, value)) return;
                _polaWlasneDoSymboluPaczkomatu = value;
                OnPropertyChanged(nameof(PolaWlasneDoSymboluPaczkomatu));
            }
        }
        private List<PoleWlasneSubiektGT> _polaWlasneDoSymboluPaczkomatu;

        /// <summary>
        /// Paired with PolaWlasneDoSymboluPaczkomatu and stored without validation, so a null or
        /// malformed pattern is accepted here.
        /// </summary>
        public string RegexDoPobraniaSymboluZPolaWlasnego
        {
            get { return _regexDoPobraniaSymboluZPolaWlasnego; }
            set
            {
                if (string.Equals(_regexDoPobraniaSymboluZPolaWlasnego, value, StringComparison.Ordinal)) return;
                _regexDoPobraniaSymboluZPolaWlasnego = value;
                OnPropertyChanged(nameof(RegexDoPobraniaSymboluZPolaWlasnego));
            }
        }
        private string _regexDoPobraniaSymboluZPolaWlasnego;

        #endregion

        #region --- METODY OGÓLNE ---

        /// <summary>
        /// Uses the same file name and location as Zapisz; when deserialization returns null, the
        /// ?? operator falls back to a constructor-built instance, so callers get defaults instead
        /// of null.
        /// </summary>
        public static SubiektGtDoApaczkaUstawienia Odczytaj() =>
            Serializacja.DeSerializeObject<SubiektGtDoApaczkaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
            new SubiektGtDoApaczkaUstawienia();

        /// <summary>
        /// Writes the whole current state under the same name and location that Odczytaj reads.
        /// Both rely on NAZWA_PLIKU and MiejsceZapisu.Ustawienia, so change them together or
        /// saved settings will no longer be found.
        /// </summary>
        public void Zapisz() =>
            Serializacja.SerializeObject<SubiektGtDoApaczkaUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

        #endregion

        #region --- WŁŁASNOŚĆ IMPLEMENTUJĄCA  INotifyPropertyChanged ---

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, because an event cannot carry that attribute directly; subscribers are therefore
        /// left out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived type can raise the event with its own args; the null-conditional
        /// call makes raising a no-op when nobody has subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Every setter in the class goes through this helper, which wraps the name in new event
        /// args and passes them to the protected overload.
        /// </summary>
        private void OnPropertyChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}

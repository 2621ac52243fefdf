/*
 * Holds the user's settings for turning Subiekt GT documents into parcels for this postal service:
 * parcel size and weight, content description, cash-on-delivery value, insurance, email/SMS title
 * text, and how to find a pickup point in document remarks, the delivery address or custom fields.
 * Every property follows one pattern: a private backing field, a getter, and a setter that returns
 * early when the new value equals the old one and otherwise stores it and raises PropertyChanged.
 * That lets a bound view refresh only on real changes. The static Odczytaj loads a stored
 * instance, or falls back to constructor defaults. Zapisz writes the current instance back under
 * the same file name and storage location.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Marked serializable so the whole object can be persisted by Odczytaj and Zapisz. It
    /// implements INotifyPropertyChanged so bound editors see changes made through any setter.
    /// </summary>
    [Serializable]
    public class SubiektGtDoKurieska48Ustawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both pass this same name together with MiejsceZapisu.Ustawienia, so
        /// the two must stay in step. Changing the name points both at a different stored file, and
        /// settings saved under the old name are no longer read.
        /// </summary>
        private const String NAZWA_PLIKU = "subiekt_gt_poczta_kurierska48_ustawienia.xml";

        #region Ustawienia Paczki

        #region Wymiary

        /// <summary>
        /// Whether the parcel size is filled in at all. The constructor turns it on, and
        /// DomyslnyGabaryt supplies the value.
        /// </summary>
        private Boolean _UstawiajGabaryt;
        public Boolean UstawiajGabaryt
        {
            get { return _UstawiajGabaryt; }
            set
            {
                // Shared guard used by every setter in this class: assigning the current value is
                // a no-op and raises no event. This keeps bound controls from looping when they
                // write back the value they were just notified about.
                if (_UstawiajGabaryt == value) return;
                _UstawiajGabaryt = value;
                NotifyPropertyChanged(nameof(UstawiajGabaryt));
            }

        }

        /// <summary>
        /// The parcel size used when sizes are set. The constructor sets GabarytBiznesowaType.XL,
        /// so a fresh instance starts at XL rather than at the enum's zero value.
        /// </summary>
        private GabarytBiznesowaType _DomyslnyGabaryt;
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return _DomyslnyGabaryt; }
            set
            {
                if (_DomyslnyGabaryt == value) return;
                _DomyslnyGabaryt = value;
                NotifyPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        #endregion

        #region Waga

        /// <summary>
        /// One of three independent weight flags, with UstawiajWageDomyslna and NieUstawiajWagi.
        /// Nothing in this class keeps them mutually exclusive, and the constructor turns on only
        /// this one.
        /// </summary>
        private Boolean _WstawiajWageZDokumentu;
        public Boolean WstawiajWageZDokumentu
        {
            get { return _WstawiajWageZDokumentu; }
            set
            {
                if (_WstawiajWageZDokumentu == value) return;
                _WstawiajWageZDokumentu = value;
                NotifyPropertyChanged(nameof(WstawiajWageZDokumentu));
            }
        }

        /// <summary>
        /// Companion flag to DomyslnaWaga. The two are separate, so DomyslnaWaga keeps its number
        /// even while this flag is off.
        /// </summary>
        private Boolean _UstawiajWageDomyslna;
        public Boolean UstawiajWageDomyslna
        {
            get { return _UstawiajWageDomyslna; }
            set
            {
                if (_UstawiajWageDomyslna == value) return;
                _UstawiajWageDomyslna = value;
                NotifyPropertyChanged(nameof(UstawiajWageDomyslna));
            }
        }

        /// <summary>
        /// A plain Int32 with no range check here, so zero or negative values are accepted and
        /// saved. It starts at 0 because the constructor does not set it.
        /// </summary>
        private Int32 _DomyslnaWaga;
        public Int32 DomyslnaWaga
        {
            get { return _DomyslnaWaga; }
            set
            {
                if (_DomyslnaWaga == value) return;
                _DomyslnaWaga = value;
                NotifyPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        /// <summary>
        /// Independent of the other two weight flags. Setting it does not clear
        /// WstawiajWageZDokumentu or UstawiajWageDomyslna.
        /// </summary>
        private Boolean _NieUstawiajWagi;
        public Boolean NieUstawiajWagi
        {
            get { return _NieUstawiajWagi; }
            set
            {
                if (_NieUstawiajWagi == value) return;
                _NieUstawiajWagi = value;
                NotifyPropertyChanged(nameof(NieUstawiajWagi));
            }
        }

        #endregion

        /// <summary>
        /// Off by default, since the constructor leaves it at false.
        /// </summary>
        private Boolean _ZaznaczOstroznie;
        public Boolean ZaznaczOstroznie
        {
            get { return _ZaznaczOstroznie; }
            set
            {
                if (_ZaznaczOstroznie == value) return;
                _ZaznaczOstroznie = value;
                NotifyPropertyChanged(nameof(ZaznaczOstroznie));
            }
        }

        /// <summary>
        /// Starts as RodzajUbezpieczeniaType.STANDARD from the constructor. A deserialized instance
        /// carries whatever value was stored.
        /// </summary>
        private RodzajUbezpieczeniaType _RodzajUbezpieczenia;
        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return _RodzajUbezpieczenia; }
            set
            {
                if (_RodzajUbezpieczenia == value) return;
                _RodzajUbezpieczenia = value;
                NotifyPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }

        #endregion

        #region OPIS

        /// <summary>
        /// Compared with the string == operator, which checks contents by ordinal comparison. It
        /// starts as null, so assigning an empty string still counts as a change and raises the
        /// event.
        /// </summary>
        private String _StalyOpisZawartosci;
        public String StalyOpisZawartosci
        {
            get
            {
                return _StalyOpisZawartosci;
            }
            set
            {
                if (_StalyOpisZawartosci == value) return;
                _StalyOpisZawartosci = value;
                NotifyPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        /// <summary>
        /// Turned on by the constructor. The other three number-in-description flags below start
        /// off.
        /// </summary>
        private Boolean _DodajNumerDokumentuDoOpisu;
        public Boolean DodajNumerDokumentuDoOpisu
        {
            get { return _DodajNumerDokumentuDoOpisu; }
            set
            {
                if (_DodajNumerDokumentuDoOpisu == value) return;
                _DodajNumerDokumentuDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }


        private Boolean _DodajNumerZrodlowyDoOpisu;
        public Boolean DodajNumerZrodlowyDoOpisu
        {
            get { return _DodajNumerZrodlowyDoOpisu; }
            set
            {
                if (_DodajNumerZrodlowyDoOpisu == value) return;
                _DodajNumerZrodlowyDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu));
            }
        }

        private Boolean _DodajNumerKoncowyDoOpisu;
        public Boolean DodajNumerKoncowyDoOpisu
        {
            get { return _DodajNumerKoncowyDoOpisu; }
            set
            {
                if (_DodajNumerKoncowyDoOpisu == value) return;
                _DodajNumerKoncowyDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerKoncowyDoOpisu));
            }
        }

        private Boolean _DodajNumerOryginaluDoOpisu;
        public Boolean DodajNumerOryginaluDoOpisu
        {
            get { return _DodajNumerOryginaluDoOpisu; }
            set
            {
                if (_DodajNumerOryginaluDoOpisu == value) return;
                _DodajNumerOryginaluDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerOryginaluDoOpisu));
            }
        }

        /// <summary>
        /// The setter uses Object.Equals, which for a List is a reference comparison. Adding to or
        /// removing from the existing list raises no PropertyChanged; only assigning a different
        /// list instance does. The constructor creates an empty list, so a fresh instance never
        /// starts with null here.
        /// </summary>
        private List<AtrybutSubiektGtBase> _AtrybutyDoOpisu;
        public List<AtrybutSubiektGtBase> AtrybutyDoOpisu
        {
            get
            {
                return _AtrybutyDoOpisu;
            }
            set
            {
                if (Object.Equals(_AtrybutyDoOpisu, value)) return;
                _AtrybutyDoOpisu = value;
                NotifyPropertyChanged(nameof(AtrybutyDoOpisu));

            }

        }
        #endregion
        #region POBRANIE

        /// <summary>
        /// A boolean in the cash-on-delivery group. It starts as false.
        /// </summary>
        private Boolean _WartoscZWartosci;
        public Boolean WartoscZWartosci
        {
            get { return _WartoscZWartosci; }
            set
            {
                if (_WartoscZWartosci == value) return;
                _WartoscZWartosci = value;
                NotifyPropertyChanged(nameof(WartoscZWartosci));
            }
        }

        /// <summary>
        /// Fallback amount kept alongside WartoscZWartosci. It starts at 0m.
        /// </summary>
        private Decimal _DomyslnaWartoscListu;
        public Decimal DomyslnaWartoscListu
        {
            get
            {
                return _DomyslnaWartoscListu;
            }
            set
            {
                // Decimal.Equals compares numeric value and ignores scale. Setting 10.00m after
                // 10.0m counts as no change and raises no event.
                if (Decimal.Equals(_DomyslnaWartoscListu, value)) return;
                _DomyslnaWartoscListu = value;
                NotifyPropertyChanged(nameof(DomyslnaWartoscListu));
            }
        }

        /// <summary>
        /// Off by default. It is stored independently of DomyslnaWartoscListu and WartoscZWartosci.
        /// </summary>
        private Boolean _ZwiekszajWartoscDoKwotyPobrania;
        public Boolean ZwiekszajWartoscDoKwotyPobrania
        {
            get { return _ZwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (_ZwiekszajWartoscDoKwotyPobrania == value) return;
                _ZwiekszajWartoscDoKwotyPobrania = value;
                NotifyPropertyChanged(nameof(ZwiekszajWartoscDoKwotyPobrania));
            }
        }

        #endregion

        #region UBEZPIECZENIE

        /// <summary>
        /// Insurance counterpart of WartoscZWartosci. It starts as false.
        /// </summary>
        private Boolean _UbezpieczenieZWartosci;
        public Boolean UbezpieczenieZWartosci
        {
            get { return _UbezpieczenieZWartosci; }
            set
            {
                if (_UbezpieczenieZWartosci == value) return;
                _UbezpieczenieZWartosci = value;
                NotifyPropertyChanged(nameof(UbezpieczenieZWartosci));
            }
        }

        /// <summary>
        /// Same value-based decimal comparison as DomyslnaWartoscListu. For example, 0m and 0.00m
        /// are equal, so no event is raised.
        /// </summary>
        private Decimal _DomyslnaKwotaUbezpieczenia;
        public Decimal DomyslnaKwotaUbezpieczenia
        {
            get
            {
                return _DomyslnaKwotaUbezpieczenia;
            }
            set
            {
                // Decimal.Equals here means that changing only the number of decimal places is not
                // reported to listeners.
                if (Decimal.Equals(_DomyslnaKwotaUbezpieczenia, value)) return;
                _DomyslnaKwotaUbezpieczenia = value;
                NotifyPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        /// <summary>
        /// Off by default. It is kept separate from ZwiekszajWartoscDoKwotyPobrania, so the value
        /// and the insurance can be raised independently.
        /// </summary>
        private Boolean _ZwiekszajUbezpieczenieDoKwotyPobrania;
        public Boolean ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _ZwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (_ZwiekszajUbezpieczenieDoKwotyPobrania == value) return;
                _ZwiekszajUbezpieczenieDoKwotyPobrania = value;
                NotifyPropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania));
            }
        }

        #endregion

        #region EMAIL SMS

        /// <summary>
        /// Same reference-based change detection as AtrybutyDoOpisu. Editing the list in place does
        /// not notify listeners. The constructor gives it an empty list.
        /// </summary>
        private List<AtrybutSubiektGtBase> _AtrybutyDoTytulu;
        public List<AtrybutSubiektGtBase> AtrybutyDoTytulu
        {
            get
            {
                return _AtrybutyDoTytulu;
            }
            set
            {
                if (Object.Equals(_AtrybutyDoTytulu, value)) return;
                _AtrybutyDoTytulu = value;
                NotifyPropertyChanged(nameof(AtrybutyDoTytulu));
            }


        }

        /// <summary>
        /// Compared by contents. It starts as null because the constructor does not set it.
        /// </summary>
        private String _StalyTekstTytulu;
        public String StalyTekstTytulu
        {
            get
            {
                return _StalyTekstTytulu;
            }
            set
            {
                if (_StalyTekstTytulu == value) return;
                _StalyTekstTytulu = value;
                NotifyPropertyChanged(nameof(StalyTekstTytulu));
            }
        }

        /// <summary>
        /// Turned on by the constructor, although that assignment sits under the description
        /// heading there.
        /// </summary>
        private Boolean _DodajNumerDokumentuDoTytulu;
        public Boolean DodajNumerDokumentuDoTytulu
        {
            get { return _DodajNumerDokumentuDoTytulu; }
            set
            {
                if (_DodajNumerDokumentuDoTytulu == value) return;
                _DodajNumerDokumentuDoTytulu = value;
                NotifyPropertyChanged(nameof(DodajNumerDokumentuDoTytulu));
            }
        }

        /// <summary>
        /// Stored exactly as entered. Nothing in this class checks its format, and it starts as
        /// null.
        /// </summary>
        private String _NumerKontaBankowego;
        public String NumerKontaBankowego
        {
            get
            {
                return _NumerKontaBankowego;
            }
            set
            {
                if (_NumerKontaBankowego == value) return;
                _NumerKontaBankowego = value;
                NotifyPropertyChanged(nameof(NumerKontaBankowego));
            }
        }

        /// <summary>
        /// A plain flag, false by default.
        /// </summary>
        private Boolean _SprawdzanieZawartosciPrzezOdbiorce;
        public Boolean SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return _SprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (_SprawdzanieZawartosciPrzezOdbiorce == value) return;
                _SprawdzanieZawartosciPrzezOdbiorce = value;
                NotifyPropertyChanged(nameof(SprawdzanieZawartosciPrzezOdbiorce));
            }
        }

        #endregion

        #region PUNKT ODBIORU

        /// <summary>
        /// Compared with Object.Equals. Two references to the same object count as equal; a null on
        /// either side is a change; otherwise the BoolWarunkowySubiektGtUstawienia instance's own
        /// Equals decides. The constructor assigns a new instance, so it does not start as null.
        /// </summary>
        private BoolWarunkowySubiektGtUstawienia _WstawAdresGlownyGdy;
        public BoolWarunkowySubiektGtUstawienia WstawAdresGlownyGdy
        {
            get { return _WstawAdresGlownyGdy; }
            set
            {
                if (Object.Equals(_WstawAdresGlownyGdy, value)) return;
                _WstawAdresGlownyGdy = value;
                NotifyPropertyChanged(nameof(WstawAdresGlownyGdy));
            }
        }

        #region PUNKT ODBIORU UWAGI

        /// <summary>
        /// An independent flag. This class does not combine it with the search flags below.
        /// </summary>
        private Boolean _NieSzukajPunktuOdbioru;
        public Boolean NieSzukajPunktuOdbioru
        {
            get { return _NieSzukajPunktuOdbioru; }
            set
            {
                if (_NieSzukajPunktuOdbioru == value) return;
                _NieSzukajPunktuOdbioru = value;
                NotifyPropertyChanged(nameof(NieSzukajPunktuOdbioru));
            }
        }

        #region UWAGI PO IDENTYFIKATORZE

        /// <summary>
        /// A boolean in the remarks-by-identifier group. It starts as false.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWUwagach;
        public Boolean SzukajPunktuOdbioruWUwagach
        {
            get { return _SzukajPunktuOdbioruWUwagach; }
            set
            {
                if (_SzukajPunktuOdbioruWUwagach == value) return;
                _SzukajPunktuOdbioruWUwagach = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWUwagach));
            }
        }

        #endregion

        #region UWAGI PO DANYCH

        /// <summary>
        /// Turned on by the constructor. It pairs with the four remark regex strings below, which
        /// start as null.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWUwagachPoDanych;
        public Boolean SzukajPunktuOdbioruWUwagachPoDanych
        {
            get { return _SzukajPunktuOdbioruWUwagachPoDanych; }
            set
            {
                if (_SzukajPunktuOdbioruWUwagachPoDanych == value) return;
                _SzukajPunktuOdbioruWUwagachPoDanych = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWUwagachPoDanych));
            }
        }

        /// <summary>
        /// Compared by contents. It starts as null.
        /// </summary>
        private String _IdentyfikatorPunktuOdbioru;
        public String IdentyfikatorPunktuOdbioru
        {
            get { return _IdentyfikatorPunktuOdbioru; }
            set
            {
                if (_IdentyfikatorPunktuOdbioru == value) return;
                _IdentyfikatorPunktuOdbioru = value;
                NotifyPropertyChanged(nameof(IdentyfikatorPunktuOdbioru));
            }
        }

        /// <summary>
        /// Kept only as pattern text. Nothing in this class compiles or checks it, so any string,
        /// including null or an empty one, is accepted and saved.
        /// </summary>
        private String _RegexNazwyPunktuOdbioruZUwag;
        public String RegexNazwyPunktuOdbioruZUwag
        {
            get { return _RegexNazwyPunktuOdbioruZUwag; }
            set
            {
                if (_RegexNazwyPunktuOdbioruZUwag == value) return;
                _RegexNazwyPunktuOdbioruZUwag = value;
                NotifyPropertyChanged(nameof(RegexNazwyPunktuOdbioruZUwag));
            }
        }

        /// <summary>
        /// Same handling as the name pattern: stored as text, with no compilation or check in this
        /// class.
        /// </summary>
        private String _RegexAdresuPunktuOdbioruZUwag;
        public String RegexAdresuPunktuOdbioruZUwag
        {
            get { return _RegexAdresuPunktuOdbioruZUwag; }
            set
            {
                if (_RegexAdresuPunktuOdbioruZUwag == value) return;
                _RegexAdresuPunktuOdbioruZUwag = value;
                NotifyPropertyChanged(nameof(RegexAdresuPunktuOdbioruZUwag));
            }
        }

        /// <summary>
        /// A stored pattern string, null until set.
        /// </summary>
        private String _RegexKoduPlacowkiOdbioruZUwag;
        public String RegexKoduPlacowkiOdbioruZUwag
        {
            get { return _RegexKoduPlacowkiOdbioruZUwag; }
            set
            {
                if (_RegexKoduPlacowkiOdbioruZUwag == value) return;
                _RegexKoduPlacowkiOdbioruZUwag = value;
                NotifyPropertyChanged(nameof(RegexKoduPlacowkiOdbioruZUwag));
            }
        }

        /// <summary>
        /// A stored pattern string, null until set.
        /// </summary>
        private String _RegexMiastaPlacowkiOdbioruZUwag;
        public String RegexMiastaPlacowkiOdbioruZUwag
        {
            get { return _RegexMiastaPlacowkiOdbioruZUwag; }
            set
            {
                if (_RegexMiastaPlacowkiOdbioruZUwag == value) return;
                _RegexMiastaPlacowkiOdbioruZUwag = value;
                NotifyPropertyChanged(nameof(RegexMiastaPlacowkiOdbioruZUwag));
            }
        }

        #endregion

        #endregion

        #region PUNKT ODBIORU ADRES DOSTAWY

        /// <summary>
        /// Paired with SzukajPunktuOdbioruWUwagachPoIdRegex. It starts as false.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWUwagachPoId;
        public Boolean SzukajPunktuOdbioruWUwagachPoId
        {
            get { return _SzukajPunktuOdbioruWUwagachPoId; }
            set
            {
                if (_SzukajPunktuOdbioruWUwagachPoId == value) return;
                _SzukajPunktuOdbioruWUwagachPoId = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWUwagachPoId));
            }
        }

        /// <summary>
        /// The pattern text used together with SzukajPunktuOdbioruWUwagachPoId. It is stored as
        /// given, with no compilation or check here.
        /// </summary>
        private String _SzukajPunktuOdbioruWUwagachPoIdRegex;
        public String SzukajPunktuOdbioruWUwagachPoIdRegex
        {
            get { return _SzukajPunktuOdbioruWUwagachPoIdRegex; }
            set
            {
                if (_SzukajPunktuOdbioruWUwagachPoIdRegex == value) return;
                _SzukajPunktuOdbioruWUwagachPoIdRegex = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWUwagachPoIdRegex));
            }
        }

        /// <summary>
        /// A flag for searching the delivery address. It starts as false.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWAdresieDostawy;
        public Boolean SzukajPunktuOdbioruWAdresieDostawy
        {
            get { return _SzukajPunktuOdbioruWAdresieDostawy; }
            set
            {
                if (_SzukajPunktuOdbioruWAdresieDostawy == value) return;
                _SzukajPunktuOdbioruWAdresieDostawy = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWAdresieDostawy));
            }
        }

        /// <summary>
        /// Compared by contents. It starts as null.
        /// </summary>
        private String _IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag;
        public String IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag
        {
            get { return _IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag; }
            set
            {
                if (_IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag == value) return;
                _IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag = value;
                NotifyPropertyChanged(nameof(IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag));
            }
        }
        #endregion

        #region PUNKT ODBIORU POLE WLASNE

        /// <summary>
        /// An on/off flag for the custom-field search. SzukajPunktuOdbioruWPoluWlasnymGdy is a
        /// separate object stored next to it.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWPoluWlasnym;
        public Boolean SzukajPunktuOdbioruWPoluWlasnym
        {
            get { return _SzukajPunktuOdbioruWPoluWlasnym; }
            set
            {
                if (_SzukajPunktuOdbioruWPoluWlasnym == value) return;
                _SzukajPunktuOdbioruWPoluWlasnym = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnym));
            }
        }

        /// <summary>
        /// Same Object.Equals comparison as WstawAdresGlownyGdy. The constructor gives it a new
        /// instance, so it is not null on a fresh object.
        /// </summary>
        private BoolWarunkowySubiektGtUstawienia _SzukajPunktuOdbioruWPoluWlasnymGdy;
        public BoolWarunkowySubiektGtUstawienia SzukajPunktuOdbioruWPoluWlasnymGdy
        {
            get { return _SzukajPunktuOdbioruWPoluWlasnymGdy; }
            set
            {
                if (Object.Equals(_SzukajPunktuOdbioruWPoluWlasnymGdy, value)) return;
                _SzukajPunktuOdbioruWPoluWlasnymGdy = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnymGdy));
            }
        }

        #region POLE WLASNE PO DANYCH

        /// <summary>
        /// Turned on by the constructor, like SzukajPunktuOdbioruWUwagachPoDanych.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWPoluWlasnymPoDanych;
        public Boolean SzukajPunktuOdbioruWPoluWlasnymPoDanych
        {
            get { return _SzukajPunktuOdbioruWPoluWlasnymPoDanych; }
            set
            {
                if (_SzukajPunktuOdbioruWPoluWlasnymPoDanych == value) return;
                _SzukajPunktuOdbioruWPoluWlasnymPoDanych = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnymPoDanych));
            }
        }

        /// <summary>
        /// Stored as text, with no compilation or check in this class.
        /// </summary>
        private String _RegexNazwyPunktuOdbioruZPolaWlasnego;
        public String RegexNazwyPunktuOdbioruZPolaWlasnego
        {
            get { return _RegexNazwyPunktuOdbioruZPolaWlasnego; }
            set
            {
                if (_RegexNazwyPunktuOdbioruZPolaWlasnego == value) return;
                _RegexNazwyPunktuOdbioruZPolaWlasnego = value;
                NotifyPropertyChanged(nameof(RegexNazwyPunktuOdbioruZPolaWlasnego));
            }
        }

        /// <summary>
        /// A stored pattern string, null until set.
        /// </summary>
        private String _RegexAdresuPunktuOdbioruZPolaWlasnego;
        public String RegexAdresuPunktuOdbioruZPolaWlasnego
        {
            get { return _RegexAdresuPunktuOdbioruZPolaWlasnego; }
            set
            {
                if (_RegexAdresuPunktuOdbioruZPolaWlasnego == value) return;
                _RegexAdresuPunktuOdbioruZPolaWlasnego = value;
                NotifyPropertyChanged(nameof(RegexAdresuPunktuOdbioruZPolaWlasnego));
            }
        }

        /// <summary>
        /// A stored pattern string, null until set.
        /// </summary>
        private String _RegexKoduPlacowkiOdbioruZPolaWlasnego;
        public String RegexKoduPlacowkiOdbioruZPolaWlasnego
        {
            get { return _RegexKoduPlacowkiOdbioruZPolaWlasnego; }
            set
            {
                if (_RegexKoduPlacowkiOdbioruZPolaWlasnego == value) return;
                _RegexKoduPlacowkiOdbioruZPolaWlasnego = value;
                NotifyPropertyChanged(nameof(RegexKoduPlacowkiOdbioruZPolaWlasnego));
            }
        }

        /// <summary>
        /// A stored pattern string, null until set.
        /// </summary>
        private String _RegexMiastaPlacowkiOdbioruZPolaWlasnego;
        public String RegexMiastaPlacowkiOdbioruZPolaWlasnego
        {
            get { return _RegexMiastaPlacowkiOdbioruZPolaWlasnego; }
            set
            {
                if (_RegexMiastaPlacowkiOdbioruZPolaWlasnego == value) return;
                _RegexMiastaPlacowkiOdbioruZPolaWlasnego = value;
                NotifyPropertyChanged(nameof(RegexMiastaPlacowkiOdbioruZPolaWlasnego));
            }
        }

        #endregion

        #region POLE WLASNE PO IDENTYFIKATORZE

        /// <summary>
        /// Paired with the regex property below. It starts as false.
        /// </summary>
        private Boolean _SzukajPunktuOdbioruWPoluWlasnymPoId;
        public Boolean SzukajPunktuOdbioruWPoluWlasnymPoId
        {
            get { return _SzukajPunktuOdbioruWPoluWlasnymPoId; }
            set
            {
                if (_SzukajPunktuOdbioruWPoluWlasnymPoId == value) return;
                _SzukajPunktuOdbioruWPoluWlasnymPoId = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnymPoId));
            }
        }

        /// <summary>
        /// A pattern string stored as given, with no compilation or check here.
        /// </summary>
        private String _SzukajPunktuOdbioruWPoluWlasnymPoIdRegex;
        public String SzukajPunktuOdbioruWPoluWlasnymPoIdRegex
        {
            get { return _SzukajPunktuOdbioruWPoluWlasnymPoIdRegex; }
            set
            {
                if (_SzukajPunktuOdbioruWPoluWlasnymPoIdRegex == value) return;
                _SzukajPunktuOdbioruWPoluWlasnymPoIdRegex = value;
                NotifyPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnymPoIdRegex));
            }
        }

        /// <summary>
        /// Reference comparison again, so adding custom fields to the existing list does not raise
        /// PropertyChanged. The constructor starts it as an empty list.
        /// </summary>
        private List<PoleWlasneSubiektGT> _PolaWlasneZPunktemOdbioru;
        public List<PoleWlasneSubiektGT> PolaWlasneZPunktemOdbioru
        {
            get
            {
                return _PolaWlasneZPunktemOdbioru;
            }
            set
            {
                if (Object.Equals(_PolaWlasneZPunktemOdbioru, value)) return;
                _PolaWlasneZPunktemOdbioru = value;
                NotifyPropertyChanged(nameof(PolaWlasneZPunktemOdbioru));
            }
        }
        #endregion
        #endregion

        #endregion



        /// <summary>
        /// Loads the stored settings. When the deserializer returns null, the ?? operator gives a
        /// new instance, so callers get constructor defaults instead of null.
        /// </summary>
        public static SubiektGtDoKurieska48Ustawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoKurieska48Ustawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new SubiektGtDoKurieska48Ustawienia();
        }

        /// <summary>
        /// Writes this instance, in its current state, to the same name and location that Odczytaj
        /// reads from. Changes stay in memory until this is called.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Sets the defaults through the property setters. PropertyChanged has no subscribers yet
        /// during construction, so the null-conditional call in NotifyPropertyChanged raises
        /// nothing. Properties not set here keep their type defaults: false, 0, or null.
        /// </summary>
        public SubiektGtDoKurieska48Ustawienia()
        {
            //Wymiary
            UstawiajGabaryt = true;
            // XL is the starting parcel size used whenever UstawiajGabaryt applies.
            DomyslnyGabaryt = GabarytBiznesowaType.XL;

            //Waga
            WstawiajWageZDokumentu = true;

            //Ubezpieczenie
            RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;

            //Opis
            DodajNumerDokumentuDoOpisu = true;
            // This belongs to the email/SMS title group but is set here, next to the description
            // flag.
            DodajNumerDokumentuDoTytulu = true;

            // Both attribute lists are created empty so that code using a fresh instance can add
            // to them without a null check.
            AtrybutyDoTytulu = new List<AtrybutSubiektGtBase>();
            AtrybutyDoOpisu = new List<AtrybutSubiektGtBase>();


            //Punkt odbioru
            SzukajPunktuOdbioruWUwagachPoDanych = true;
            // Both pickup-point searches by data start turned on. The searches by identifier and
            // by delivery address start off.
            SzukajPunktuOdbioruWPoluWlasnymPoDanych = true;

            // Creates an empty custom-field list and two new condition objects, so none of these
            // reference properties is null on a fresh instance.
            PolaWlasneZPunktemOdbioru = new List<PoleWlasneSubiektGT>();
            SzukajPunktuOdbioruWPoluWlasnymGdy = new BoolWarunkowySubiektGtUstawienia();
            WstawAdresGlownyGdy = new BoolWarunkowySubiektGtUstawienia();
        }

        #region INOTYFY
        /// <summary>
        /// The field: target applies NonSerialized to the event's backing delegate field.
        /// Serializers that honour these attributes then skip the subscriber list rather than
        /// trying to write it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name. Each setter passes nameof of its
        /// own property, so the name stays correct if the property is renamed. The ?. operator
        /// reads the delegate once and does nothing when there are no subscribers.
        /// </summary>
        protected void NotifyPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        #endregion

    }



}

/*
 * Holds the options for courier shipments: default delivery term and insurance type, package mass
 * and declared value sources, the texts and document attributes used for title, description and
 * contents, and how a pickup point is looked up. Each value sits in a private field behind a
 * property whose setter returns early when the new value equals the current one, and otherwise
 * stores it and raises PropertyChanged. Odczytaj loads a saved instance through Serializacja under
 * a fixed file name, falling back to a new instance with the constructor's defaults, and Zapisz
 * writes the current state back to the same name and location. Nothing here checks that related
 * options agree with each other, so callers must keep them consistent.
 */
namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.SUBIEKT_GT.INTERFEJSY;
    using DorvaTor.SUBIEKT_GT.MODEL;
    using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Marked serializable so the whole settings object, including its lists, can be persisted by
    /// Serializacja; only the PropertyChanged subscribers are kept out of the stored state.
    /// </summary>
    [Serializable]
    public class SubiektGtDoUslugaKurierskaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this one name with MiejsceZapisu.Ustawienia, which is what
        /// makes a saved object readable again; changing it points both read and write elsewhere,
        /// and a file saved under the previous name is no longer loaded.
        /// </summary>
        const string NAZWA_PLIKU = "subiekt_gt_poczta_usl_kurierska_ustawienia.xml";

        /// <summary>
        /// Defaults are assigned through the properties, so each setter runs, but no handler can be
        /// attached to PropertyChanged yet, so RaisePropertyChanged finds a null delegate and
        /// nothing is notified. The lists are created empty so a fresh instance exposes no null
        /// collections to code that iterates them.
        /// </summary>
        public SubiektGtDoUslugaKurierskaUstawienia()
        {
            // Both defaults are set explicitly here: express 24 h delivery and standard insurance.
            DomyslnyTermin = TerminKurierskaType.EKSPRES24;
            DomyslnyRodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;

            // The plain document number is added to title, description and contents by default,
            // while the source, final and original number flags for description and contents keep
            // their false initial values.
            DodajNumerDokumentuDoTytulu = true;
            DodajNumerDokumentuDoOpisu = true;
            DodajNumerDokumentuDoZawartosci = true;
            // Of the three mass options only this one starts true; WstawiajMaseDomyslna and
            // NieWstawiajMasy stay false, giving one selected choice on a fresh instance.
            WstawmaseZDokumentu = true;
            // This overrides the false initializer on the backing field, so a new instance starts
            // with pickup point lookup switched off and both lookup modes below still false.
            NieSzukajPunktuOdbioru = true;
            PolaWlasneZPunktemOdbioru = new List<PoleWlasneSubiektGT>();
            // The condition object starts with Zaznaczony set to true, even though
            // SzukajIdPunktuOdbioruWDokumencie itself starts false.
            SzukajIdPunktuOdbioruWDokumencieGdy = new BoolWarunkowySubiektGtUstawienia() { Zaznaczony = true };
            SzukajIdPunktuOdbioruWDokumencieAtrybuty = new List<AtrybutSubiektGtBase>();

            AtrybutyDoTytulu = new List<AtrybutSubiektGtBase>();
            AtrybutyDoOpisu = new List<AtrybutSubiektGtBase>();
            AtrybutyDoZawartosci = new List<AtrybutSubiektGtBase>();
        }

        bool _zaznaczajDoreczenieDoRakWlasnych;
        /// <summary>
        /// Every setter follows the same rule: assigning a value equal to the stored one returns
        /// before anything changes, so writing back an unchanged value, such as a bound control
        /// echoing its own value, raises no PropertyChanged.
        /// </summary>
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return _zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                if (_zaznaczajDoreczenieDoRakWlasnych == value) return;

                _zaznaczajDoreczenieDoRakWlasnych = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoRakWlasnych)));
            }
        }


        /// <summary>
        /// The delivery option flags here and up to ZaznaczajPonadGabaryt are independent booleans;
        /// setting one never changes another.
        /// </summary>
        bool _zaznaczajDoreczeniePo17;
        public bool ZaznaczajDoreczeniePo17
        {
            get { return _zaznaczajDoreczeniePo17; }
            set
            {
                if (_zaznaczajDoreczeniePo17 == value) return;

                _zaznaczajDoreczeniePo17 = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczeniePo17)));
            }
        }

        bool _zaznaczajDoreczenieW90Minut;
        public bool ZaznaczajDoreczenieW90Minut
        {
            get { return _zaznaczajDoreczenieW90Minut; }
            set
            {
                if (_zaznaczajDoreczenieW90Minut == value) return;

                _zaznaczajDoreczenieW90Minut = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieW90Minut)));
            }
        }

        bool _zaznaczajDoreczenieWGodzinachOd20Do7;
        public bool ZaznaczajDoreczenieWGodzinachOd20Do7
        {
            get { return _zaznaczajDoreczenieWGodzinachOd20Do7; }
            set
            {
                if (_zaznaczajDoreczenieWGodzinachOd20Do7 == value) return;

                _zaznaczajDoreczenieWGodzinachOd20Do7 = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieWGodzinachOd20Do7)));
            }
        }

        bool _zaznaczajPonadGabaryt;
        public bool ZaznaczajPonadGabaryt
        {
            get { return _zaznaczajPonadGabaryt; }
            set
            {
                if (_zaznaczajPonadGabaryt == value) return;

                _zaznaczajPonadGabaryt = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPonadGabaryt)));
            }
        }


        /// <summary>
        /// WstawmaseZDokumentu, WstawiajMaseDomyslna and NieWstawiajMasy read as alternatives, but
        /// their setters do not clear each other, so after setting WstawiajMaseDomyslna to true on
        /// a fresh instance both it and WstawmaseZDokumentu are true; the caller that switches
        /// between them has to reset the others.
        /// </summary>
        bool _wstawmaseZDokumentu;
        public bool WstawmaseZDokumentu
        {
            get { return _wstawmaseZDokumentu; }
            set
            {
                if (_wstawmaseZDokumentu == value) return;

                _wstawmaseZDokumentu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawmaseZDokumentu)));
            }
        }

        bool _wstawiajMaseDomyslna;
        public bool WstawiajMaseDomyslna
        {
            get { return _wstawiajMaseDomyslna; }
            set
            {
                if (_wstawiajMaseDomyslna == value) return;

                _wstawiajMaseDomyslna = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseDomyslna)));
            }
        }

        bool _nieWstawiajMasy;
        public bool NieWstawiajMasy
        {
            get { return _nieWstawiajMasy; }
            set
            {
                if (_nieWstawiajMasy == value) return;

                _nieWstawiajMasy = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajMasy)));
            }
        }

        /// <summary>
        /// No range check is made, so zero and negative numbers are stored as given; an instance
        /// built by the constructor has 0 here.
        /// </summary>
        int _domyslnaWagaPaczki;
        public int DomyslnaWagaPaczki
        {
            get { return _domyslnaWagaPaczki; }
            set
            {
                if (_domyslnaWagaPaczki == value) return;

                _domyslnaWagaPaczki = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki)));
            }
        }

        
        bool _zaznaczajOstroznie;
        public bool ZaznaczajOstroznie
        {
            get { return _zaznaczajOstroznie; }
            set
            {
                if (_zaznaczajOstroznie == value) return;

                _zaznaczajOstroznie = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajOstroznie)));
            }
        }


        /// <summary>
        /// Strings compare by value with ==, so null and an empty string count as different:
        /// assigning "" over the initial null stores it and raises the event, and assigning ""
        /// again does not.
        /// </summary>
        string _numerKontaBankowego;
        public string NumerKontaBankowego
        {
            get { return _numerKontaBankowego; }
            set
            {
                if (_numerKontaBankowego == value) return;

                _numerKontaBankowego = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
            }
        }

        bool _sprawdzanieZawartosciPrzezOdbiorce;
        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return _sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (_sprawdzanieZawartosciPrzezOdbiorce == value) return;

                _sprawdzanieZawartosciPrzezOdbiorce = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
            }
        }


        /// <summary>
        /// Enum values compare by their underlying value; the constructor sets this to EKSPRES24,
        /// so a later assignment of EKSPRES24 raises nothing.
        /// </summary>
        TerminKurierskaType _domyslnyTermin;
        public TerminKurierskaType DomyslnyTermin
        {
            get { return _domyslnyTermin; }
            set
            {
                if (_domyslnyTermin == value) return;

                _domyslnyTermin = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTermin)));
            }
        }


        RodzajUbezpieczeniaType _domyslnyRodzajUbezpieczenia;
        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return _domyslnyRodzajUbezpieczenia; }
            set
            {
                if (_domyslnyRodzajUbezpieczenia == value) return;

                _domyslnyRodzajUbezpieczenia = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajUbezpieczenia)));
            }
        }



        /// <summary>
        /// UbezpieczenieZWartosci and WstawiajDomyslneUbepieczenie are separate flags with no
        /// mutual exclusion, and both start false, so a fresh instance selects neither insurance
        /// source.
        /// </summary>
        bool _ubezpieczenieZWartosci;
        public bool UbezpieczenieZWartosci
        {
            get { return _ubezpieczenieZWartosci; }
            set
            {
                if (_ubezpieczenieZWartosci == value) return;

                _ubezpieczenieZWartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }

        bool _wstawiajDomyslneUbepieczenie;
        public bool WstawiajDomyslneUbepieczenie
        {
            get { return _wstawiajDomyslneUbepieczenie; }
            set
            {
                if (_wstawiajDomyslneUbepieczenie == value) return;

                _wstawiajDomyslneUbepieczenie = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslneUbepieczenie)));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale: with 100m stored, assigning 100.00m counts as equal, so
        /// the setter returns early and the field keeps 100m with its original scale and no event.
        /// </summary>
        decimal _domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (_domyslnaKwotaUbezpieczenia == value) return;

                _domyslnaKwotaUbezpieczenia = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        /// <summary>
        /// The explicit false initializer matches the default bool value and the constructor does
        /// not touch it, so this starts off.
        /// </summary>
        bool _zwiekszajUbezpieczenieDoKwotyPobrania = false;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value) return;

                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }


        /// <summary>
        /// The fixed description text is not set by the constructor and starts as null, so any code
        /// building a description from it has to handle null.
        /// </summary>
        string _stalyOpisZawartosci;
        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (_stalyOpisZawartosci == value) return;

                _stalyOpisZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        /// <summary>
        /// Four separate flags choose which document numbers go into the description (document,
        /// source, final and original), and any combination, including all or none, can be on at
        /// once.
        /// </summary>
        bool _dodajNumerDokumentuDoOpisu;
        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _dodajNumerDokumentuDoOpisu; }
            set
            {
                if (_dodajNumerDokumentuDoOpisu == value) return;

                _dodajNumerDokumentuDoOpisu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
            }
        }

        bool _dodajNumerZrodlowyDoOpisu = false;
        public bool DodajNumerZrodlowyDoOpisu
        {
            get { return _dodajNumerZrodlowyDoOpisu; }
            set
            {
                if (_dodajNumerZrodlowyDoOpisu == value) return;

                _dodajNumerZrodlowyDoOpisu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoOpisu)));
            }
        }

        bool _dodajNumerFinalnyDoOpisu = false;
        public bool DodajNumerFinalnyDoOpisu
        {
            get { return _dodajNumerFinalnyDoOpisu; }
            set
            {
                if (_dodajNumerFinalnyDoOpisu == value) return;

                _dodajNumerFinalnyDoOpisu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerFinalnyDoOpisu)));
            }
        }

        bool _dodajNumerOryginaluDoOpisu = false;
        public bool DodajNumerOryginaluDoOpisu
        {
            get { return _dodajNumerOryginaluDoOpisu; }
            set
            {
                if (_dodajNumerOryginaluDoOpisu == value) return;

                _dodajNumerOryginaluDoOpisu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoOpisu)));
            }
        }

        /// <summary>
        /// For a List, Object.Equals compares references, so only assigning a different list object
        /// raises the event; calling Add or Remove on the current list changes the stored contents
        /// silently. Assigning null over a list raises the event, and a second null assignment does
        /// not, because Object.Equals(null, null) is true.
        /// </summary>
        List<AtrybutSubiektGtBase> _atrybutyDoOpisu;
        public List<AtrybutSubiektGtBase> AtrybutyDoOpisu
        {
            get { return _atrybutyDoOpisu; }
            set
            {
                if (Object.Equals(_atrybutyDoOpisu, value)) return;

                _atrybutyDoOpisu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyDoOpisu)));
            }
        }

        /// <summary>
        /// Like StalyOpisZawartosci, this fixed contents text starts as null.
        /// </summary>
        string _stalaZawartosc;
        public string StalaZawartosc
        {
            get { return _stalaZawartosc; }
            set
            {
                if (_stalaZawartosc == value) return;

                _stalaZawartosc = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalaZawartosc)));
            }
        }

        /// <summary>
        /// Contents number flags mirror the description flags above; only the document number one
        /// is switched on by the constructor.
        /// </summary>
        bool _dodajNumerDokumentuDoZawartosci;
        public bool DodajNumerDokumentuDoZawartosci
        {
            get { return _dodajNumerDokumentuDoZawartosci; }
            set
            {
                if (_dodajNumerDokumentuDoZawartosci == value) return;

                _dodajNumerDokumentuDoZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoZawartosci)));
            }
        }

        bool _dodajNumerZrodlowyDoZawartosci = false;
        public bool DodajNumerZrodlowyDoZawartosci
        {
            get { return _dodajNumerZrodlowyDoZawartosci; }
            set
            {
                if (_dodajNumerZrodlowyDoZawartosci == value) return;

                _dodajNumerZrodlowyDoZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoZawartosci)));
            }
        }

        bool _dodajNumerFinalnyDoZawartosci = false;
        public bool DodajNumerFinalnyDoZawartosci
        {
            get { return _dodajNumerFinalnyDoZawartosci; }
            set
            {
                if (_dodajNumerFinalnyDoZawartosci == value) return;

                _dodajNumerFinalnyDoZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerFinalnyDoZawartosci)));
            }
        }

        bool _dodajNumerOryginaluDoZawartosci = false;
        public bool DodajNumerOryginaluDoZawartosci
        {
            get { return _dodajNumerOryginaluDoZawartosci; }
            set
            {
                if (_dodajNumerOryginaluDoZawartosci == value) return;

                _dodajNumerOryginaluDoZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoZawartosci)));
            }
        }

        /// <summary>
        /// Same reference-identity rule as AtrybutyDoOpisu: changing the items in place raises
        /// nothing.
        /// </summary>
        List<AtrybutSubiektGtBase> _atrybutyDoZawartosci;
        public List<AtrybutSubiektGtBase> AtrybutyDoZawartosci
        {
            get { return _atrybutyDoZawartosci; }
            set
            {
                if (Object.Equals(_atrybutyDoZawartosci, value)) return;

                _atrybutyDoZawartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyDoZawartosci)));
            }
        }

        /// <summary>
        /// WartoscZWartosci and WartoscZDomyslnejWartosci are not kept exclusive by the setters,
        /// and both start false.
        /// </summary>
        bool _wartoscZWartosci;
        public bool WartoscZWartosci
        {
            get { return _wartoscZWartosci; }
            set
            {
                if (_wartoscZWartosci == value) return;

                _wartoscZWartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZWartosci)));
            }
        }


        bool _wartoscZDomyslnejWartosci;
        public bool WartoscZDomyslnejWartosci
        {
            get { return _wartoscZDomyslnejWartosci; }
            set
            {
                if (_wartoscZDomyslnejWartosci == value) return;

                _wartoscZDomyslnejWartosci = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZDomyslnejWartosci)));
            }
        }

        /// <summary>
        /// Same decimal comparison as DomyslnaKwotaUbezpieczenia: a value differing only in
        /// trailing zeros counts as equal and is not stored, and negative amounts are accepted
        /// unchecked.
        /// </summary>
        decimal _domyslnaWartosc;
        public decimal DomyslnaWartosc
        {
            get { return _domyslnaWartosc; }
            set
            {
                if (_domyslnaWartosc == value) return;

                _domyslnaWartosc = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
            }
        }

        /// <summary>
        /// This flag is stored independently of the value source flags above, and nothing here
        /// reads it together with them.
        /// </summary>
        bool _zwiekszajWartoscDoKwotyPobrania;
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return _zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (_zwiekszajWartoscDoKwotyPobrania == value) return;

                _zwiekszajWartoscDoKwotyPobrania = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
            }
        }

        /// <summary>
        /// The fixed title text is null on a fresh instance.
        /// </summary>
        string _stalyTekstTytulu;
        public string StalyTekstTytulu
        {
            get { return _stalyTekstTytulu; }
            set
            {
                if (_stalyTekstTytulu == value) return;

                _stalyTekstTytulu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyTekstTytulu)));
            }
        }

        bool _dodajNumerDokumentuDoTytulu;
        public bool DodajNumerDokumentuDoTytulu
        {
            get { return _dodajNumerDokumentuDoTytulu; }
            set
            {
                if (_dodajNumerDokumentuDoTytulu == value) return;

                _dodajNumerDokumentuDoTytulu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoTytulu)));
            }
        }

        /// <summary>
        /// The title attribute list follows the same reference-equality rule as the other attribute
        /// lists.
        /// </summary>
        List<AtrybutSubiektGtBase> _atrybutyDoTytulu;
        public List<AtrybutSubiektGtBase> AtrybutyDoTytulu
        {
            get { return _atrybutyDoTytulu; }
            set
            {
                if (Object.Equals(_atrybutyDoTytulu, value)) return;

                _atrybutyDoTytulu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyDoTytulu)));
            }
        }

        /// <summary>
        /// The backing field's name differs from the property it serves, but the notification uses
        /// nameof(NieSzukajPunktuOdbioru), so bound consumers see the property name. The
        /// constructor sets this to true.
        /// </summary>
        bool _pobierajKodPlacowkiOdbioruPaczki = false;
        public bool NieSzukajPunktuOdbioru
        {
            get { return _pobierajKodPlacowkiOdbioruPaczki; }
            set
            {
                if (_pobierajKodPlacowkiOdbioruPaczki == value) return;

                _pobierajKodPlacowkiOdbioruPaczki = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NieSzukajPunktuOdbioru)));
            }
        }

        /// <summary>
        /// This lookup mode flag and NieSzukajPunktuOdbioru are separate, so both can be true
        /// together.
        /// </summary>
        bool _szukajPunktuOdbioruWPoluWlasnym;
        public bool SzukajPunktuOdbioruWPoluWlasnym
        {
            get { return _szukajPunktuOdbioruWPoluWlasnym; }
            set
            {
                if (_szukajPunktuOdbioruWPoluWlasnym == value) return;

                _szukajPunktuOdbioruWPoluWlasnym = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SzukajPunktuOdbioruWPoluWlasnym)));
            }
        }

        /// <summary>
        /// The regular expression patterns below are kept only as text: they are not compiled or
        /// validated here, start as null, and an invalid pattern is stored like any other string.
        /// </summary>
        string _regexNazwyPunktuOdbioruZPolaWlasnego;
        public string RegexNazwyPunktuOdbioruZPolaWlasnego
        {
            get { return _regexNazwyPunktuOdbioruZPolaWlasnego; }
            set
            {
                if (_regexNazwyPunktuOdbioruZPolaWlasnego == value) return;

                _regexNazwyPunktuOdbioruZPolaWlasnego = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RegexNazwyPunktuOdbioruZPolaWlasnego)));
            }

        }

        string _regexAdresuPunktuOdbioruZPolaWlasnego;
        public string RegexAdresuPunktuOdbioruZPolaWlasnego
        {
            get { return _regexAdresuPunktuOdbioruZPolaWlasnego; }
            set
            {
                if (_regexAdresuPunktuOdbioruZPolaWlasnego == value) return;

                _regexAdresuPunktuOdbioruZPolaWlasnego = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RegexAdresuPunktuOdbioruZPolaWlasnego)));
            }

        }

        string _regexKoduPlacowkiOdbioruZPolaWlasnego;
        public string RegexKoduPlacowkiOdbioruZPolaWlasnego
        {
            get { return _regexKoduPlacowkiOdbioruZPolaWlasnego; }
            set
            {
                if (_regexKoduPlacowkiOdbioruZPolaWlasnego == value) return;

                _regexKoduPlacowkiOdbioruZPolaWlasnego = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RegexKoduPlacowkiOdbioruZPolaWlasnego)));
            }

        }

        string _regexMiastaPlacowkiOdbioruZPolaWlasnego;
        public string RegexMiastaPlacowkiOdbioruZPolaWlasnego
        {
            get { return _regexMiastaPlacowkiOdbioruZPolaWlasnego; }
            set
            {
                if (_regexMiastaPlacowkiOdbioruZPolaWlasnego == value) return;

                _regexMiastaPlacowkiOdbioruZPolaWlasnego = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RegexMiastaPlacowkiOdbioruZPolaWlasnego)));
            }

        }

        /// <summary>
        /// The field name is spelled differently from the property, but the property is what gets
        /// serialized and announced; in-place changes to the list raise no event.
        /// </summary>
        List<PoleWlasneSubiektGT> _polaWlasenZPunktemOdbioru;
        public List<PoleWlasneSubiektGT> PolaWlasneZPunktemOdbioru
        {
            get { return _polaWlasenZPunktemOdbioru; }
            set
            {
                if (Object.Equals(_polaWlasenZPunktemOdbioru, value)) return;

                _polaWlasenZPunktemOdbioru = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PolaWlasneZPunktemOdbioru)));
            }
        }

        /// <summary>
        /// This flag starts false, while the condition object below starts with Zaznaczony set to
        /// true, so the two settings start in different states.
        /// </summary>
        bool _szukajIdPunktuOdbioruWDokumencie;
        public bool SzukajIdPunktuOdbioruWDokumencie
        {
            get { return _szukajIdPunktuOdbioruWDokumencie; }
            set
            {
                if (_szukajIdPunktuOdbioruWDokumencie == value) return;

                _szukajIdPunktuOdbioruWDokumencie = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SzukajIdPunktuOdbioruWDokumencie)));
            }
        }

        /// <summary>
        /// Object.Equals calls the Equals of BoolWarunkowySubiektGtUstawienia when the stored value
        /// is not null; without an override that means reference identity, so changing Zaznaczony
        /// on the current object raises nothing here.
        /// </summary>
        BoolWarunkowySubiektGtUstawienia _szukajIdPunktuOdbioruWDokumencieGdy;
        public BoolWarunkowySubiektGtUstawienia SzukajIdPunktuOdbioruWDokumencieGdy
        {
            get { return _szukajIdPunktuOdbioruWDokumencieGdy; }
            set
            {
                if (Object.Equals(_szukajIdPunktuOdbioruWDokumencieGdy, value)) return;

                _szukajIdPunktuOdbioruWDokumencieGdy = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SzukajIdPunktuOdbioruWDokumencieGdy)));
            }
        }

        /// <summary>
        /// The attribute list for the pickup point ID lookup also compares by reference, so adding
        /// an attribute to the existing list gives no notification.
        /// </summary>
        List<AtrybutSubiektGtBase> _szukajIdPunktuOdbioruWDokumencieAtrybuty;
        public List<AtrybutSubiektGtBase> SzukajIdPunktuOdbioruWDokumencieAtrybuty
        {
            get { return _szukajIdPunktuOdbioruWDokumencieAtrybuty; }
            set
            {
                if (Object.Equals(_szukajIdPunktuOdbioruWDokumencieAtrybuty, value)) return;

                _szukajIdPunktuOdbioruWDokumencieAtrybuty = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SzukajIdPunktuOdbioruWDokumencieAtrybuty)));
            }
        }


        /// <summary>
        /// If deserialization returns null, the ?? operator supplies a new instance with the
        /// constructor's defaults, so callers always get an object rather than null.
        /// </summary>
        public static SubiektGtDoUslugaKurierskaUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoUslugaKurierskaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                new SubiektGtDoUslugaKurierskaUstawienia();
        }

        
        /// <summary>
        /// Writes the current state of this instance, including whatever the lists hold at this
        /// moment, under the same name and location that Odczytaj reads; event subscribers are not
        /// part of what gets saved.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
        
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so formatters that respect [Serializable] skip subscribers instead of trying to
        /// serialize them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected so derived types can raise notifications with their own arguments; every
        /// setter in this class goes through it.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
            {
                eh(this, eventArgs);
            }
        }
    }
}

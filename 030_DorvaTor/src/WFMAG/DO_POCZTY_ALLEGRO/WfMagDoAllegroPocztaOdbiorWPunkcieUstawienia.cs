/*
 * Holds one saved group of settings, which are flags and default values for weight, size, bank
 * account and transfer title, insurance, declared value, content description and pickup point.
 * Every property setter follows the same pattern: it returns early when the new value equals the
 * stored one, otherwise it stores the value and raises PropertyChanged with the matching member of
 * PropertyChangedEventArgsCache. The constructor seeds three defaults, and all other fields keep
 * their CLR defaults. GetNazwaPliku fulfils IUstawienieZapisywalneDoPliku by returning the static
 * file name. The event's backing field is excluded from serialization, so subscribers are not
 * stored with the settings.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Marks the type for runtime serialization; the event handler field further down carries
    /// NonSerialized so that attached listeners are left out of the serialized data.
    /// </summary>
    [Serializable]
    public class WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public and not readonly, so assigning it changes the name that GetNazwaPliku returns for
        /// every instance, not just one.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmag_WfMagDoAllegroPocztaOdbiorWPunkcie_ustawienia.xml";

        /// <summary>
        /// The three weight flags are set independently; nothing in this class keeps only one of
        /// them true, so any exclusivity is up to whoever edits or reads them.
        /// </summary>
        bool _WstawiajMaseZDokumentu;
        bool _WstawiajWageDomyslna;
        bool _NieWstawiajWagi;
        /// <summary>
        /// The unit is not stated here; the constructor seeds it with 5000 through the DomyslnaWaga
        /// property.
        /// </summary>
        int _DomyslnaWaga;
        /// <summary>
        /// Until assigned, this holds the enum's zero value, whichever member of
        /// GabarytBiznesowaType that is.
        /// </summary>
        GabarytBiznesowaType _DomyslnyGabaryt;
        bool _UstawiajGabaryt;
        bool _UstawiajOstroznie;

        /// <summary>
        /// The string fields start as null. The setters compare with ==, which compares string
        /// content, so assigning an equal string raises nothing, but going from null to "" counts
        /// as a change and raises the event.
        /// </summary>
        string _NumerKontaBankowego;
        bool _WstawiajSprawdzenieZawartosci;
        string _DomyslnyTytulPrzelewu;
        bool _WstawiajNumerDokumentuDoTytulu;
        bool _WstawiajUbezpieczenieZWartosci;
        bool _WstawiajUbezpieczenieDomyslne;
        /// <summary>
        /// Decimal == compares by numeric value, so changing 5.0 to 5.00 is treated as no change
        /// and raises no event.
        /// </summary>
        decimal _DomyslnaKwotaUbezpieczenia;
        bool _ZwiekszajUbezpieczenieDoPobrania;
        RodzajUbezpieczeniaType _DomyslnyRodzajUbezpieczenia;
        bool _WstawiajWartoscZWartosci;
        bool _WstawiajDomyslna;
        /// <summary>
        /// This value is an int, while DomyslnaKwotaUbezpieczenia is a decimal, so fractional
        /// amounts can only be kept for insurance.
        /// </summary>
        int _DomyslnaWartosc;
        bool _NieWstawiajWartosci;
        string _StalyOpisZawartosci;
        bool _WstawiajNumerDokumentuDoOpisu;
        bool _WstawiajUwagiDokumentuDoOpisu;
        /// <summary>
        /// The pattern is kept as a plain string; this class neither compiles nor checks it, so an
        /// invalid pattern is only found by the code that uses it.
        /// </summary>
        string _WstawiajUwagiDokumentuDoOpisuRegEx;

        /// <summary>
        /// The three pickup-point flags are independent booleans in the same way; the constructor
        /// turns on only PunktOdbioruZPunktuOdbioruKontrahenta.
        /// </summary>
        bool _NieUstawiajPunktuOdbioru;
        bool _PunktOdbioruZPunktuOdbioruKontrahenta;
        bool _PunktOdbioruZAdresuWysylki;

        /// <summary>
        /// The defaults go through the properties, so each one passes the equality guard and calls
        /// OnPropertyChanged. No handler can be attached yet, so propertyChanged is null and no
        /// event fires.
        /// </summary>
        public WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia()
        {
            WstawiajWageDomyslna = true;
            DomyslnaWaga = 5000;

            PunktOdbioruZPunktuOdbioruKontrahenta = true;
        }

        public bool WstawiajMaseZDokumentu
        {
            get { return _WstawiajMaseZDokumentu; }
            set
            {
                // This guard is in every setter: setting a value equal to the stored one, such as
                // true when it is already true, returns before any store or notification, so
                // listeners are not woken for no-op assignments.
                if (_WstawiajMaseZDokumentu == value)
                    return;
                _WstawiajMaseZDokumentu = value;
                // Each setter passes the PropertyChangedEventArgsCache member named after its
                // property, so a new property needs a matching member there or it will not
                // compile.
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajMaseZDokumentu);
            }
        }
        public bool WstawiajWageDomyslna
        {
            get { return _WstawiajWageDomyslna; }
            set
            {
                if (_WstawiajWageDomyslna == value)
                    return;
                _WstawiajWageDomyslna = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajWageDomyslna);
            }
        }

        public bool NieWstawiajWagi
        {
            get { return _NieWstawiajWagi; }
            set
            {
                if (_NieWstawiajWagi == value)
                    return;
                _NieWstawiajWagi = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NieWstawiajWagi);
            }
        }
        public int DomyslnaWaga
        {
            get { return _DomyslnaWaga; }
            set
            {
                if (_DomyslnaWaga == value)
                    return;
                _DomyslnaWaga = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnaWaga);
            }
        }
        /// <summary>
        /// The enum is compared with ==, so setting the same member again is a no-op like the other
        /// setters.
        /// </summary>
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return _DomyslnyGabaryt; }
            set
            {
                if (_DomyslnyGabaryt == value)
                    return;
                _DomyslnyGabaryt = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnyGabaryt);
            }
        }
        public bool UstawiajGabaryt
        {
            get { return _UstawiajGabaryt; }
            set
            {
                if (_UstawiajGabaryt == value)
                    return;
                _UstawiajGabaryt = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.UstawiajGabaryt);
            }
        }
        public bool UstawiajOstroznie
        {
            get { return _UstawiajOstroznie; }
            set
            {
                if (_UstawiajOstroznie == value)
                    return;
                _UstawiajOstroznie = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.UstawiajOstroznie);
            }
        }

        /// <summary>
        /// Stored as entered; no format check of the account number is done here.
        /// </summary>
        public string NumerKontaBankowego
        {
            get { return _NumerKontaBankowego; }
            set
            {
                if (_NumerKontaBankowego == value)
                    return;
                _NumerKontaBankowego = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerKontaBankowego);
            }
        }
        public bool WstawiajSprawdzenieZawartosci
        {
            get { return _WstawiajSprawdzenieZawartosci; }
            set
            {
                if (_WstawiajSprawdzenieZawartosci == value)
                    return;
                _WstawiajSprawdzenieZawartosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajSprawdzenieZawartosci);
            }
        }
        public string DomyslnyTytulPrzelewu
        {
            get { return _DomyslnyTytulPrzelewu; }
            set
            {
                if (_DomyslnyTytulPrzelewu == value)
                    return;
                _DomyslnyTytulPrzelewu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnyTytulPrzelewu);
            }
        }
        public bool WstawiajNumerDokumentuDoTytulu
        {
            get { return _WstawiajNumerDokumentuDoTytulu; }
            set
            {
                if (_WstawiajNumerDokumentuDoTytulu == value)
                    return;
                _WstawiajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajNumerDokumentuDoTytulu);
            }
        }
        public bool WstawiajUbezpieczenieZWartosci
        {
            get { return _WstawiajUbezpieczenieZWartosci; }
            set
            {
                if (_WstawiajUbezpieczenieZWartosci == value)
                    return;
                _WstawiajUbezpieczenieZWartosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajUbezpieczenieZWartosci);
            }
        }
        public bool WstawiajUbezpieczenieDomyslne
        {
            get { return _WstawiajUbezpieczenieDomyslne; }
            set
            {
                if (_WstawiajUbezpieczenieDomyslne == value)
                    return;
                _WstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajUbezpieczenieDomyslne);
            }
        }
        /// <summary>
        /// The amount has no range check here; negative values are stored and announced like any
        /// other change.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _DomyslnaKwotaUbezpieczenia; }
            set
            {
                if (_DomyslnaKwotaUbezpieczenia == value)
                    return;
                _DomyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnaKwotaUbezpieczenia);
            }
        }
        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get { return _ZwiekszajUbezpieczenieDoPobrania; }
            set
            {
                if (_ZwiekszajUbezpieczenieDoPobrania == value)
                    return;
                _ZwiekszajUbezpieczenieDoPobrania = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.ZwiekszajUbezpieczenieDoPobrania);
            }
        }
        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return _DomyslnyRodzajUbezpieczenia; }
            set
            {
                if (_DomyslnyRodzajUbezpieczenia == value)
                    return;
                _DomyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnyRodzajUbezpieczenia);
            }
        }
        public bool WstawiajWartoscZWartosci
        {
            get { return _WstawiajWartoscZWartosci; }
            set
            {
                if (_WstawiajWartoscZWartosci == value)
                    return;
                _WstawiajWartoscZWartosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajWartoscZWartosci);
            }
        }
        public bool WstawiajDomyslna
        {
            get { return _WstawiajDomyslna; }
            set
            {
                if (_WstawiajDomyslna == value)
                    return;
                _WstawiajDomyslna = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajDomyslna);
            }
        }
        /// <summary>
        /// An int with no range check, set independently of the WstawiajWartoscZWartosci,
        /// WstawiajDomyslna and NieWstawiajWartosci flags.
        /// </summary>
        public int DomyslnaWartosc
        {
            get { return _DomyslnaWartosc; }
            set
            {
                if (_DomyslnaWartosc == value)
                    return;
                _DomyslnaWartosc = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DomyslnaWartosc);
            }
        }
        public bool NieWstawiajWartosci
        {
            get { return _NieWstawiajWartosci; }
            set
            {
                if (_NieWstawiajWartosci == value)
                    return;
                _NieWstawiajWartosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NieWstawiajWartosci);
            }
        }
        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                if (_StalyOpisZawartosci == value)
                    return;
                _StalyOpisZawartosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.StalyOpisZawartosci);
            }
        }
        public bool WstawiajNumerDokumentuDoOpisu
        {
            get { return _WstawiajNumerDokumentuDoOpisu; }
            set
            {
                if (_WstawiajNumerDokumentuDoOpisu == value)
                    return;
                _WstawiajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajNumerDokumentuDoOpisu);
            }
        }
        public bool WstawiajUwagiDokumentuDoOpisu
        {
            get { return _WstawiajUwagiDokumentuDoOpisu; }
            set
            {
                if (_WstawiajUwagiDokumentuDoOpisu == value)
                    return;
                _WstawiajUwagiDokumentuDoOpisu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajUwagiDokumentuDoOpisu);
            }
        }

        /// <summary>
        /// The same string guard applies, so null and an empty pattern count as different values.
        /// </summary>
        public string WstawiajUwagiDokumentuDoOpisuRegEx
        {
            get { return _WstawiajUwagiDokumentuDoOpisuRegEx; }
            set
            {
                if (_WstawiajUwagiDokumentuDoOpisuRegEx == value)
                    return;
                _WstawiajUwagiDokumentuDoOpisuRegEx = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.WstawiajUwagiDokumentuDoOpisuRegEx);
            }
        }

        /// <summary>
        /// As with the weight flags, turning this on does not clear
        /// PunktOdbioruZPunktuOdbioruKontrahenta or PunktOdbioruZAdresuWysylki.
        /// </summary>
        public bool NieUstawiajPunktuOdbioru
        {
            get { return _NieUstawiajPunktuOdbioru; }
            set
            {
                if (_NieUstawiajPunktuOdbioru == value)
                    return;
                _NieUstawiajPunktuOdbioru = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NieUstawiajPunktuOdbioru);
            }
        }
        public bool PunktOdbioruZPunktuOdbioruKontrahenta
        {
            get { return _PunktOdbioruZPunktuOdbioruKontrahenta; }
            set
            {
                if (_PunktOdbioruZPunktuOdbioruKontrahenta == value)
                    return;
                _PunktOdbioruZPunktuOdbioruKontrahenta = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PunktOdbioruZPunktuOdbioruKontrahenta);
            }
        }
        public bool PunktOdbioruZAdresuWysylki
        {
            get { return _PunktOdbioruZAdresuWysylki; }
            set
            {
                if (_PunktOdbioruZAdresuWysylki == value)
                    return;
                _PunktOdbioruZAdresuWysylki = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PunktOdbioruZAdresuWysylki);
            }
        }

        #region IUstawienia

        /// <summary>
        /// Reads the static NAZWA_PLIKU at call time, so a later reassignment of that field is
        /// reflected here.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The handler lives in an explicit field so NonSerialized can apply. After deserialization
        /// this field is null until listeners subscribe again through the event accessors.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// The accessors only combine delegates into and remove them from the private field, so
        /// subscribing the same handler twice adds two entries, and it will be called twice.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        /// <summary>
        /// With no subscribers the field is null and the call does nothing. Otherwise each handler
        /// receives this object as sender along with the cached args.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }
        #endregion
    }
}

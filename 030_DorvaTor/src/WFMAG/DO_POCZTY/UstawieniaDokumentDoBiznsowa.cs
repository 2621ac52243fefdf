/*
 * Holds the options used when a business shipment is filled from a document: how mass and size
 * class are set, the fragile flag, the cash-on-delivery account and transfer title, insurance,
 * declared value, content description and pickup point. Each option is a private field behind a
 * property whose setter stores the new value and raises PropertyChanged only when it differs from
 * the old one. Odczytaj loads an instance from a fixed file name in the settings location, or
 * builds a new one with constructor defaults if nothing comes back. Zapisz writes the current
 * instance under that same name.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// klasa przetrzymujaca ustawienia przesylki biznesowej
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentDoBiznsowa : INotifyPropertyChanged
    {
        #region Pola

        /// <summary>
        /// Odczytaj and Zapisz both use this one name. Changing it points both at a different file,
        /// so settings saved under the old name are no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_poczta_biznesowa_ustawienia.xml";

        /// <summary>
        /// These three flags choose how mass is set: from the document, from the fixed
        /// DomyslnaWaga, or not at all. Nothing in this class keeps them mutually exclusive, and
        /// setting one does not clear the others.
        /// </summary>
        private bool _wstawiajMaseZDokumentu;
        private bool _wstawiajWageDomyslna;
        private bool _nieWstawiajWagi;
        private int _domyslnaWaga;
        /// <summary>
        /// No field initializer or constructor sets this, so a new instance starts with the enum's
        /// zero value.
        /// </summary>
        private GabarytBiznesowaType _domyslnyGabaryt;
        private bool _ustawiajGabaryt;
        private bool _ustawiajOstroznie;
        /// <summary>
        /// The bank account and transfer title used for cash on delivery stay null until assigned,
        /// because the constructor does not touch them.
        /// </summary>
        private string _numerKontaBankowego;
        private bool _wstawiajSprawdzenieZawartosci;
        private string _domyslnyTytulPrzelewu;
        private bool _wstawiajNumerDokumentuDoTytulu;
        /// <summary>
        /// The insurance options are independent booleans plus an amount and a kind. As with the
        /// mass flags, switching one on leaves the others unchanged.
        /// </summary>
        private bool _wstawiajUbezpieczenieZWartosci;
        private bool _wstawiajUbezpieczenieDomyslne;
        /// <summary>
        /// This is stored as a decimal and the setter compares with ==. For example, 100.0 and
        /// 100.00 count as equal, so assigning one after the other keeps the earlier scale and
        /// raises no event.
        /// </summary>
        private decimal _domyslnaKwotaUbezpieczenia;
        private bool _zwiekszajUbezpieczenieDoPobrania;
        private RodzajUbezpieczeniaType _domyslnyRodzajUbezpieczenia;
        /// <summary>
        /// These flags mirror the mass group: the value comes from the document, from the fixed
        /// DomyslnaWartosc (an int, unlike the decimal insurance amount), or not at all. Again,
        /// exclusivity is not enforced here.
        /// </summary>
        private bool _wstawiajWartoscZWartosci;
        private bool _wstawiajDomyslna;
        private int _domyslnaWartosc;
        private bool _nieWstawiajWartosci;
        private string _stalyOpisZawartosci;
        private bool _wstawiajNumerDokumentuDoOpisu;
        private bool _wstawiajUwagiDokumentuDoOpisu;
        /// <summary>
        /// The pattern for document remarks is kept as plain text. Nothing in this class checks
        /// that it parses as a regular expression.
        /// </summary>
        private string _wstawiajUwagiDokumentuDoOpisuRegEx;
        /// <summary>
        /// The pickup-point flags are independent. The constructor turns NieUstawiajPunktuOdbioru
        /// on and leaves PunktOdbioruZAdresuWysylki off.
        /// </summary>
        private bool _nieUstawiajPunktuOdbioru;
        private bool _punktOdbioruZAdresuWysylki;

        #endregion Pola
        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UstawieniaDokumentDoBiznsowa()
        {
            // These defaults exist only in the constructor, and Odczytaj's fallback gets them
            // through new. A fresh object therefore uses the fixed weight of 5000 and sets no
            // pickup point; every other flag is false, the numbers are zero and the strings are
            // null. Each assignment goes through its setter and so raises PropertyChanged, but no
            // subscriber can be attached yet.
            WstawiajWageDomyslna = true;
            DomyslnaWaga = 5000;
            NieUstawiajPunktuOdbioru = true;
        }

        #endregion Konstruktor
        #region public

        #region Masa

        /// <summary>
        /// wstawia mase z dokumentu
        /// </summary>
        public bool WstawiajMaseZDokumentu
        {
            get { return _wstawiajMaseZDokumentu; }
            set
            {
                // The inequality test stops a repeated assignment of the same value from raising
                // PropertyChanged. Every setter in this class follows this pattern, so a two-way
                // binding that writes back an unchanged value causes no extra notification.
                if (_wstawiajMaseZDokumentu != value)
                {
                    _wstawiajMaseZDokumentu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseZDokumentu)));
                }
            }
        }
        /// <summary>
        /// wstawia ustalona wage
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            get { return _wstawiajWageDomyslna; }
            set
            {
                if (_wstawiajWageDomyslna != value)
                {
                    _wstawiajWageDomyslna = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
                }
            }
        }
        /// <summary>
        /// nie wstawiaj wagi
        /// </summary>
        public bool NieWstawiajWagi
        {
            get { return _nieWstawiajWagi; }
            set
            {
                if (_nieWstawiajWagi != value)
                {
                    _nieWstawiajWagi = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajWagi)));
                }
            }
        }
        /// <summary>
        /// domyslna ustalona waga
        /// </summary>
        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (_domyslnaWaga != value)
                {
                    _domyslnaWaga = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
                }
            }
        }

        #endregion Masa
        #region Gabaryt

        /// <summary>
        /// domyslny gabaryt
        /// </summary>
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return _domyslnyGabaryt; }
            set
            {
                // Enum members compare by underlying value, so assigning the current member again
                // raises nothing. A cast integer that matches no named member is still stored and
                // notified.
                if (_domyslnyGabaryt != value)
                {
                    _domyslnyGabaryt = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
                }
            }
        }
        /// <summary>
        /// ustawiaj gabaryt
        /// </summary>
        public bool UstawiajGabaryt
        {
            get { return _ustawiajGabaryt; }
            set
            {
                if (_ustawiajGabaryt != value)
                {
                    _ustawiajGabaryt = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajGabaryt)));
                }
            }
        }

        #endregion Gabaryt
        #region Opcje dodatkowe

        /// <summary>
        /// ustawiaj ostroznie
        /// </summary>
        public bool UstawiajOstroznie
        {
            get { return _ustawiajOstroznie; }
            set
            {
                if (_ustawiajOstroznie != value)
                {
                    _ustawiajOstroznie = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajOstroznie)));
                }
            }
        }

        #endregion Opcje dodatkowe
        #region Pobranie

        /// <summary>
        /// numer konta bankowego
        /// </summary>
        public string NumerKontaBankowego
        {
            get { return _numerKontaBankowego; }
            set
            {
                // Strings compare by content here. An equal string from a different instance
                // raises no event, but changing from null to an empty string does, because the two
                // are not equal.
                if (_numerKontaBankowego != value)
                {
                    _numerKontaBankowego = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
                }
            }
        }
        /// <summary>
        /// wstawiaj sprawdzenie zawartosci
        /// </summary>
        public bool WstawiajSprawdzenieZawartosci
        {
            get { return _wstawiajSprawdzenieZawartosci; }
            set
            {
                if (_wstawiajSprawdzenieZawartosci != value)
                {
                    _wstawiajSprawdzenieZawartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajSprawdzenieZawartosci)));
                }
            }
        }
        /// <summary>
        /// domyslny tytul przelewu
        /// </summary>
        public string DomyslnyTytulPrzelewu
        {
            get { return _domyslnyTytulPrzelewu; }
            set
            {
                if (_domyslnyTytulPrzelewu != value)
                {
                    _domyslnyTytulPrzelewu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTytulPrzelewu)));
                }
            }
        }
        /// <summary>
        /// wstawiaj numer dokumentu do tytulu przelewu
        /// </summary>
        public bool WstawiajNumerDokumentuDoTytulu
        {
            get { return _wstawiajNumerDokumentuDoTytulu; }
            set
            {
                if (_wstawiajNumerDokumentuDoTytulu != value)
                {
                    _wstawiajNumerDokumentuDoTytulu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoTytulu)));
                }
            }
        }

        #endregion Pobranie
        #region Ubezpieczenie

        /// <summary>
        /// wstawiaj ubezpieczenie z wartosci
        /// </summary>
        public bool WstawiajUbezpieczenieZWartosci
        {
            get { return _wstawiajUbezpieczenieZWartosci; }
            set
            {
                if (_wstawiajUbezpieczenieZWartosci != value)
                {
                    _wstawiajUbezpieczenieZWartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUbezpieczenieZWartosci)));
                }
            }
        }
        /// <summary>
        /// wstawiaj ubezpieczenie domyslne
        /// </summary>
        public bool WstawiajUbezpieczenieDomyslne
        {
            get { return _wstawiajUbezpieczenieDomyslne; }
            set
            {
                if (_wstawiajUbezpieczenieDomyslne != value)
                {
                    _wstawiajUbezpieczenieDomyslne = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUbezpieczenieDomyslne)));
                }
            }
        }
        /// <summary>
        /// domyslna kwota ubezpieczenia
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (_domyslnaKwotaUbezpieczenia != value)
                {
                    _domyslnaKwotaUbezpieczenia = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
                }
            }
        }
        /// <summary>
        /// zwiekszaj ubezpieczenie do kwoty pobrania
        /// </summary>
        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get { return _zwiekszajUbezpieczenieDoPobrania; }
            set
            {
                if (_zwiekszajUbezpieczenieDoPobrania != value)
                {
                    _zwiekszajUbezpieczenieDoPobrania = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoPobrania)));
                }
            }
        }
        /// <summary>
        /// domyslny rodzaj ubezpieczenia
        /// </summary>
        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            // Like DomyslnyGabaryt, this starts at the enum's zero value, because the constructor
            // leaves it unset.
            get { return _domyslnyRodzajUbezpieczenia; }
            set
            {
                if (_domyslnyRodzajUbezpieczenia != value)
                {
                    _domyslnyRodzajUbezpieczenia = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajUbezpieczenia)));
                }
            }
        }

        #endregion Ubezpieczenie
        #region Wartosc

        /// <summary>
        /// wstawiaj wartosc z wartosci dokumentu
        /// </summary>
        public bool WstawiajWartoscZWartosci
        {
            get { return _wstawiajWartoscZWartosci; }
            set
            {
                if (_wstawiajWartoscZWartosci != value)
                {
                    _wstawiajWartoscZWartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWartoscZWartosci)));
                }
            }
        }
        /// <summary>
        /// wstawiaj wartosc domyslna
        /// </summary>
        public bool WstawiajDomyslna
        {
            get { return _wstawiajDomyslna; }
            set
            {
                if (_wstawiajDomyslna != value)
                {
                    _wstawiajDomyslna = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslna)));
                }
            }
        }
        /// <summary>
        /// domyslna wartosc
        /// </summary>
        public int DomyslnaWartosc
        {
            get { return _domyslnaWartosc; }
            set
            {
                // This is an int compared with !=. A value of zero is the starting state, and
                // assigning zero to a fresh instance raises no event.
                if (_domyslnaWartosc != value)
                {
                    _domyslnaWartosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
                }
            }
        }
        /// <summary>
        /// nie wstawiaj wartosci
        /// </summary>
        public bool NieWstawiajWartosci
        {
            get { return _nieWstawiajWartosci; }
            set
            {
                if (_nieWstawiajWartosci != value)
                {
                    _nieWstawiajWartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajWartosci)));
                }
            }
        }

        #endregion Wartosc
        #region Opis zawartość

        /// <summary>
        /// Staly opis zawartosci
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (_stalyOpisZawartosci != value)
                {
                    _stalyOpisZawartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
                }
            }
        }
        /// <summary>
        /// Wstawiaj numer dokumentu w opisie zawartosci
        /// </summary>
        public bool WstawiajNumerDokumentuDoOpisu
        {
            get { return _wstawiajNumerDokumentuDoOpisu; }
            set
            {
                if (_wstawiajNumerDokumentuDoOpisu != value)
                {
                    _wstawiajNumerDokumentuDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoOpisu)));
                }
            }
        }
        /// <summary>
        /// Wstawiaj uwagi dokumentu w opisie zawartosci
        /// </summary>
        public bool WstawiajUwagiDokumentuDoOpisu
        {
            get { return _wstawiajUwagiDokumentuDoOpisu; }
            set
            {
                if (_wstawiajUwagiDokumentuDoOpisu != value)
                {
                    _wstawiajUwagiDokumentuDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUwagiDokumentuDoOpisu)));
                }
            }
        }
        /// <summary>
        /// wyrazenie regularne dla uwag dokumentu
        /// </summary>
        public string WstawiajUwagiDokumentuDoOpisuRegEx
        {
            get { return _wstawiajUwagiDokumentuDoOpisuRegEx; }
            set
            {
                // The pattern text changes only the stored string and raises the event. It is not
                // compiled or tested here, so an invalid pattern is accepted silently.
                if (_wstawiajUwagiDokumentuDoOpisuRegEx != value)
                {
                    _wstawiajUwagiDokumentuDoOpisuRegEx = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajUwagiDokumentuDoOpisuRegEx)));
                }
            }
        }

        #endregion Opis zawartość
        #region Punkt odbioru

        /// <summary>
        /// nie ustawiaj punktu odbioru
        /// </summary>
        public bool NieUstawiajPunktuOdbioru
        {
            get { return _nieUstawiajPunktuOdbioru; }
            set
            {
                if (_nieUstawiajPunktuOdbioru != value)
                {
                    _nieUstawiajPunktuOdbioru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajPunktuOdbioru)));
                }
            }
        }
        /// <summary>
        /// punkt odbioru z adresu wysylki
        /// </summary>
        public bool PunktOdbioruZAdresuWysylki
        {
            get { return _punktOdbioruZAdresuWysylki; }
            set
            {
                if (_punktOdbioruZAdresuWysylki != value)
                {
                    _punktOdbioruZAdresuWysylki = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZAdresuWysylki)));
                }
            }
        }

        #endregion Punkt odbioru
        #region Zapis i odczyt

        /// <summary>
        /// Odczytuje ustawienia z pliku
        /// </summary>
        /// <returns>instancja ustawien</returns>
        public static UstawieniaDokumentDoBiznsowa Odczytaj()
        {
            // Loading is handed to the shared serializer with this file name and the settings
            // location. A null result is replaced by a new instance, so Odczytaj never returns
            // null and the caller gets the constructor defaults in that case.
            UstawieniaDokumentDoBiznsowa us = Serializacja.DeSerializeObject<UstawieniaDokumentDoBiznsowa>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            if (us == null)
                us = new UstawieniaDokumentDoBiznsowa();
            return us;
        }

        /// <summary>
        /// Zapisuje ustawienia do pliku
        /// </summary>
        public void Zapisz()
        {
            // The whole object is written under the same name that Odczytaj reads, so the next
            // Odczytaj sees these values.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #endregion Zapis i odczyt
        #endregion public

        #region INotifyPropertyChanged member

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field the compiler generates for
        /// the event, since the attribute applies only to fields. This keeps a formatter that
        /// honours [Serializable] from trying to serialize every subscriber along with the
        /// settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException. With no
            // subscribers, nothing is invoked.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion INotifyPropertyChanged member
    }
}

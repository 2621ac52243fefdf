/*
 * A serializable set of settings values (flags, default codes, dimensions, amounts, description
 * and reference switches, and regex pattern strings) that raises PropertyChanged only when a
 * property really changes value. A bound view can therefore stay in sync without extra
 * notifications. The constructor sets a few non-zero defaults through the properties. Every other
 * field keeps its CLR default (false, 0 or null). GetNazwaPliku hands the fixed file name to the
 * IUstawienieZapisywalneDoPliku contract, and the event's backing field is excluded from binary
 * serialization so that subscribers are not written with the data.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    /// <summary>
    /// Serializable matters to the binary formatter, which writes private fields rather than
    /// properties. That is why the event's compiler-generated field further down must be marked
    /// NonSerialized.
    /// </summary>
    [Serializable]
    public class SubiektGtDoUpsAccessPointUstawienia
        : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Because this is a const, its value is copied into any assembly that reads NAZWA_PLIKU
        /// directly. Changing it therefore also means recompiling those callers; code that calls
        /// GetNazwaPliku picks the change up without that.
        /// </summary>
        public const string NAZWA_PLIKU = "subiekt_gt_ups_ap_ustawienia.xml";

        /// <summary>
        /// Backing fields for the properties below. Inside this class they are assigned only
        /// through the property setters, so every change passes the equality check and raises
        /// PropertyChanged.
        /// </summary>
        private bool _WylaczajWalidacjeAdresu;
        private bool _CzyDomyslnaUsluga;
        /// <summary>
        /// Starts as "70" from the constructor. The string fields that have no constructor default
        /// start as null, not empty.
        /// </summary>
        private string _DomyslnyKodUslugi;
        private bool _CzyDomyslnaUslugaDlaKraju;
        private FormaZwrotuPobraniaUps _DomyslnaFormaPobrania;
        private bool _WagaZDokumentu;
        private bool _WstawiajWageDomyslna;
        /// <summary>
        /// Used together with WstawiajWageDomyslna. It starts at 0 and no range is enforced, so a
        /// zero or negative weight is stored as given.
        /// </summary>
        private decimal _WagaDomyslna;
        private string _DomyslnyKodOpakowania;
        /// <summary>
        /// The three dimensions start at 0, and nothing here rejects zero or negative values.
        /// </summary>
        private int _DomyslnaDlugosc;
        private int _DomyslnaSzerokosc;
        private int _DomyslnaWysokosc;
        private bool _UstawWartoscZDokumentu;
        private bool _UstawDomyslnaWartosc;
        private decimal _DomyslnaWartosc;
        private string _StalyOpis;
        private bool _DodajNumerDokumentuDoOpisu;
        private bool _DodajNumerZrodlowyDoOpisu;
        private bool _DodajNumerKoncowyDoOpis;
        private bool _DodajNumerOryginaluDoOpisu;
        private bool _DodajNumerDokumentuDoRef1;
        private bool _DodajNumerZrodlowyDoRef1;
        private bool _DodajNumerKoncowyDoRef1;
        private bool _DodajNumerOryginaluDoRef1;
        private bool _DodajNumerDokumentuDoRef2;
        private bool _DodajNumerZrodlowyDoRef2;
        private bool _DodajNumerKoncowyDoRef2;
        private bool _DodajNumerOryginaluDoRef2;
        private bool _NieUstawiajPunktuOdbioru;
        private bool _PunktOdbioruZUwag;
        /// <summary>
        /// Pattern strings are only stored as text. Nothing in this class compiles or checks them,
        /// so a malformed pattern is accepted and saved unchanged.
        /// </summary>
        private string _PunktOdbioruZUwagIdRegex;
        private string _PunktOdbioruZUwagNazwaRegex;
        private string _PunktOdbioruZUwagAdres1Regex;
        private string _PunktOdbioruZUwagAdres2Regex;
        private string _PunktOdbioruZUwagKodKrajuRegex;
        private string _PunktOdbioruZUwagKodPocztowyRegex;
        private string _PunktOdbioruZUwagMiastoRegex;
        private bool _WlaczPowiadomienieAdlEmail;
        private bool _WlaczPowiadomienieAdlTelefon;

        /// <summary>
        /// Sets the defaults through the setters, so PropertyChanged fires for each one. No handler
        /// can be attached during construction, however, so OnPropertyChanged skips every call.
        /// Binary deserialization does not run constructors, so these defaults apply only to
        /// instances created with new or by a serializer that calls this parameterless constructor.
        /// </summary>
        public SubiektGtDoUpsAccessPointUstawienia()
        {
            #region Wartości domyślne

            // Only these seven properties get non-default values. For example,
            // NieUstawiajPunktuOdbioru starts true while PunktOdbioruZUwag starts false.
            DomyslnaFormaPobrania = FormaZwrotuPobraniaUps.Cash;
            WagaZDokumentu = true;
            DodajNumerDokumentuDoRef1 = true;
            CzyDomyslnaUsluga = true;
            // The service and packaging codes are kept as strings, so a leading zero such as the
            // one in "02" is preserved.
            DomyslnyKodUslugi = "70";
            DomyslnyKodOpakowania = "02";
            NieUstawiajPunktuOdbioru = true;

            #endregion
        }

        #region Właściwości

        /// <summary>
        /// Every property follows this pattern: return early when the value is unchanged, otherwise
        /// store it and raise PropertyChanged with the nameof name. A binding that writes the same
        /// value back therefore causes no second notification.
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get { return _WylaczajWalidacjeAdresu; }
            set
            {
                if (_WylaczajWalidacjeAdresu == value)
                    return;

                _WylaczajWalidacjeAdresu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WylaczajWalidacjeAdresu)));
            }
        }

        public bool CzyDomyslnaUsluga
        {
            get { return _CzyDomyslnaUsluga; }
            set
            {
                if (_CzyDomyslnaUsluga == value)
                    return;

                _CzyDomyslnaUsluga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDomyslnaUsluga)));
            }
        }

        public string DomyslnyKodUslugi
        {
            get { return _DomyslnyKodUslugi; }
            set
            {
                // The comparison is ordinal and case-sensitive, so changing "ab" to "AB" counts as
                // a change and raises the event. String.Equals accepts null on both sides, so
                // setting null over null does nothing.
                if (String.Equals(_DomyslnyKodUslugi, value, StringComparison.Ordinal))
                    return;

                _DomyslnyKodUslugi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodUslugi)));
            }
        }

        public bool CzyDomyslnaUslugaDlaKraju
        {
            get { return _CzyDomyslnaUslugaDlaKraju; }
            set
            {
                if (_CzyDomyslnaUslugaDlaKraju == value)
                    return;

                _CzyDomyslnaUslugaDlaKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDomyslnaUslugaDlaKraju)));
            }
        }

        /// <summary>
        /// Starts as FormaZwrotuPobraniaUps.Cash. The setter does not check that the value is a
        /// defined enum member, so any integer cast to the enum is stored.
        /// </summary>
        public FormaZwrotuPobraniaUps DomyslnaFormaPobrania
        {
            get { return _DomyslnaFormaPobrania; }
            set
            {
                if (_DomyslnaFormaPobrania == value)
                    return;

                _DomyslnaFormaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaFormaPobrania)));
            }
        }

        /// <summary>
        /// WagaZDokumentu (true by default) and WstawiajWageDomyslna are independent flags. This
        /// class lets both be true at once and leaves any precedence to the code that reads them.
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return _WagaZDokumentu; }
            set
            {
                if (_WagaZDokumentu == value)
                    return;

                _WagaZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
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
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
            }
        }

        public decimal WagaDomyslna
        {
            get { return _WagaDomyslna; }
            set
            {
                // decimal.Equals compares numeric value, not scale. Setting 1.00m over a stored
                // 1.0m is treated as no change, so the old representation 1.0m is kept and no
                // event fires.
                if (decimal.Equals(_WagaDomyslna, value))
                    return;

                _WagaDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaDomyslna)));
            }
        }

        public string DomyslnyKodOpakowania
        {
            get { return _DomyslnyKodOpakowania; }
            set
            {
                if (String.Equals(_DomyslnyKodOpakowania, value, StringComparison.Ordinal))
                    return;

                _DomyslnyKodOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodOpakowania)));
            }
        }

        /// <summary>
        /// Stored as whole numbers only. Any conversion of units is up to whoever reads these
        /// values.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get { return _DomyslnaDlugosc; }
            set
            {
                if (_DomyslnaDlugosc == value)
                    return;

                _DomyslnaDlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return _DomyslnaSzerokosc; }
            set
            {
                if (_DomyslnaSzerokosc == value)
                    return;

                _DomyslnaSzerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        public int DomyslnaWysokosc
        {
            get { return _DomyslnaWysokosc; }
            set
            {
                if (_DomyslnaWysokosc == value)
                    return;

                _DomyslnaWysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        /// <summary>
        /// UstawWartoscZDokumentu and UstawDomyslnaWartosc are not tied together here. Both can be
        /// true or both false, and DomyslnaWartosc is kept whatever their state.
        /// </summary>
        public bool UstawWartoscZDokumentu
        {
            get { return _UstawWartoscZDokumentu; }
            set
            {
                if (_UstawWartoscZDokumentu == value)
                    return;

                _UstawWartoscZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawWartoscZDokumentu)));
            }
        }

        public bool UstawDomyslnaWartosc
        {
            get { return _UstawDomyslnaWartosc; }
            set
            {
                if (_UstawDomyslnaWartosc == value)
                    return;

                _UstawDomyslnaWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawDomyslnaWartosc)));
            }
        }

        /// <summary>
        /// Same value-based equality as WagaDomyslna: 5m and 5.000m count as equal and raise
        /// nothing.
        /// </summary>
        public decimal DomyslnaWartosc
        {
            get { return _DomyslnaWartosc; }
            set
            {
                if (decimal.Equals(_DomyslnaWartosc, value))
                    return;

                _DomyslnaWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
            }
        }

        /// <summary>
        /// Text stored as entered. A null value and an empty string are different values here, so
        /// switching between them raises PropertyChanged.
        /// </summary>
        public string StalyOpis
        {
            get { return _StalyOpis; }
            set
            {
                if (String.Equals(_StalyOpis, value, StringComparison.Ordinal))
                    return;

                _StalyOpis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
            }
        }

        /// <summary>
        /// Four number switches exist for each of three targets (this description, Ref1 and Ref2),
        /// giving twelve independent flags. Any combination is allowed, including all off.
        /// </summary>
        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _DodajNumerDokumentuDoOpisu; }
            set
            {
                if (_DodajNumerDokumentuDoOpisu == value)
                    return;

                _DodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
            }
        }

        public bool DodajNumerZrodlowyDoOpisu
        {
            get { return _DodajNumerZrodlowyDoOpisu; }
            set
            {
                if (_DodajNumerZrodlowyDoOpisu == value)
                    return;

                _DodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoOpisu)));
            }
        }

        public bool DodajNumerKoncowyDoOpis
        {
            get { return _DodajNumerKoncowyDoOpis; }
            set
            {
                if (_DodajNumerKoncowyDoOpis == value)
                    return;

                _DodajNumerKoncowyDoOpis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoOpis)));
            }
        }

        public bool DodajNumerOryginaluDoOpisu
        {
            get { return _DodajNumerOryginaluDoOpisu; }
            set
            {
                if (_DodajNumerOryginaluDoOpisu == value)
                    return;

                _DodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoOpisu)));
            }
        }

        /// <summary>
        /// The only reference switch that starts true. All the others in the description, Ref1 and
        /// Ref2 groups start false.
        /// </summary>
        public bool DodajNumerDokumentuDoRef1
        {
            get { return _DodajNumerDokumentuDoRef1; }
            set
            {
                if (_DodajNumerDokumentuDoRef1 == value)
                    return;

                _DodajNumerDokumentuDoRef1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoRef1)));
            }
        }

        public bool DodajNumerZrodlowyDoRef1
        {
            get { return _DodajNumerZrodlowyDoRef1; }
            set
            {
                if (_DodajNumerZrodlowyDoRef1 == value)
                    return;

                _DodajNumerZrodlowyDoRef1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoRef1)));
            }
        }

        public bool DodajNumerKoncowyDoRef1
        {
            get { return _DodajNumerKoncowyDoRef1; }
            set
            {
                if (_DodajNumerKoncowyDoRef1 == value)
                    return;

                _DodajNumerKoncowyDoRef1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef1)));
            }
        }

        public bool DodajNumerOryginaluDoRef1
        {
            get { return _DodajNumerOryginaluDoRef1; }
            set
            {
                if (_DodajNumerOryginaluDoRef1 == value)
                    return;

                _DodajNumerOryginaluDoRef1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoRef1)));
            }
        }

        public bool DodajNumerDokumentuDoRef2
        {
            get { return _DodajNumerDokumentuDoRef2; }
            set
            {
                if (_DodajNumerDokumentuDoRef2 == value)
                    return;

                _DodajNumerDokumentuDoRef2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoRef2)));
            }
        }

        public bool DodajNumerZrodlowyDoRef2
        {
            get { return _DodajNumerZrodlowyDoRef2; }
            set
            {
                if (_DodajNumerZrodlowyDoRef2 == value)
                    return;

                _DodajNumerZrodlowyDoRef2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoRef2)));
            }
        }

        public bool DodajNumerKoncowyDoRef2
        {
            get { return _DodajNumerKoncowyDoRef2; }
            set
            {
                if (_DodajNumerKoncowyDoRef2 == value)
                    return;

                _DodajNumerKoncowyDoRef2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef2)));
            }
        }

        public bool DodajNumerOryginaluDoRef2
        {
            get { return _DodajNumerOryginaluDoRef2; }
            set
            {
                if (_DodajNumerOryginaluDoRef2 == value)
                    return;

                _DodajNumerOryginaluDoRef2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoRef2)));
            }
        }

        /// <summary>
        /// Starts true. PunktOdbioruZUwag and the pattern strings below are separate settings, and
        /// this class does not clear or disable them when this flag is set.
        /// </summary>
        public bool NieUstawiajPunktuOdbioru
        {
            get { return _NieUstawiajPunktuOdbioru; }
            set
            {
                if (_NieUstawiajPunktuOdbioru == value)
                    return;

                _NieUstawiajPunktuOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajPunktuOdbioru)));
            }
        }

        /// <summary>
        /// Starts false. The seven pattern properties that follow keep their values whether this
        /// flag is on or off.
        /// </summary>
        public bool PunktOdbioruZUwag
        {
            get { return _PunktOdbioruZUwag; }
            set
            {
                if (_PunktOdbioruZUwag == value)
                    return;

                _PunktOdbioruZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwag)));
            }
        }

        /// <summary>
        /// Each of the seven pattern strings is compared ordinally. A change in letter case or
        /// whitespace alone therefore counts as a change and raises the event.
        /// </summary>
        public string PunktOdbioruZUwagIdRegex
        {
            get { return _PunktOdbioruZUwagIdRegex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagIdRegex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagIdRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagIdRegex)));
            }
        }

        public string PunktOdbioruZUwagNazwaRegex
        {
            get { return _PunktOdbioruZUwagNazwaRegex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagNazwaRegex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagNazwaRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagNazwaRegex)));
            }
        }

        public string PunktOdbioruZUwagAdres1Regex
        {
            get { return _PunktOdbioruZUwagAdres1Regex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagAdres1Regex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagAdres1Regex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagAdres1Regex)));
            }
        }

        public string PunktOdbioruZUwagAdres2Regex
        {
            get { return _PunktOdbioruZUwagAdres2Regex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagAdres2Regex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagAdres2Regex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagAdres2Regex)));
            }
        }

        public string PunktOdbioruZUwagKodKrajuRegex
        {
            get { return _PunktOdbioruZUwagKodKrajuRegex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagKodKrajuRegex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagKodKrajuRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagKodKrajuRegex)));
            }
        }

        public string PunktOdbioruZUwagKodPocztowyRegex
        {
            get { return _PunktOdbioruZUwagKodPocztowyRegex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagKodPocztowyRegex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagKodPocztowyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagKodPocztowyRegex)));
            }
        }

        public string PunktOdbioruZUwagMiastoRegex
        {
            get { return _PunktOdbioruZUwagMiastoRegex; }
            set
            {
                if (String.Equals(_PunktOdbioruZUwagMiastoRegex, value, StringComparison.Ordinal))
                    return;

                _PunktOdbioruZUwagMiastoRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZUwagMiastoRegex)));
            }
        }

        /// <summary>
        /// Both flags start false and are independent of each other.
        /// </summary>
        public bool WlaczPowiadomienieAdlEmail
        {
            get { return _WlaczPowiadomienieAdlEmail; }
            set
            {
                if (_WlaczPowiadomienieAdlEmail == value)
                    return;

                _WlaczPowiadomienieAdlEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlEmail)));
            }
        }

        public bool WlaczPowiadomienieAdlTelefon
        {
            get { return _WlaczPowiadomienieAdlTelefon; }
            set
            {
                if (_WlaczPowiadomienieAdlTelefon == value)
                    return;

                _WlaczPowiadomienieAdlTelefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlTelefon)));
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Returns the same constant for every instance, whatever the property values. The instance
        /// state plays no part in choosing the file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion

        #region Implementacja Interfejsu INotifyPropertyChanged

        /// <summary>
        /// The field: target applies NonSerialized to the delegate field generated for this
        /// field-like event. Without it, the binary formatter would try to serialize every
        /// subscriber and would fail on any that is not serializable.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived class can raise notifications for its own properties through the
        /// same path.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local before the null check. If the last handler
            // unsubscribes on another thread between the check and the call, the call still uses
            // the captured delegate instead of throwing NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}

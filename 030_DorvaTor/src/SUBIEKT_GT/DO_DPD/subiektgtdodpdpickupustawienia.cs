/*
 * Holds a set of shipping options (default parcel size and weight, insurance, what goes into the
 * reference and description texts, and how a pickup point is found) as an object that is saved to
 * a file and bound to a view. Every public option is a property over a private field, and its
 * setter raises PropertyChanged only when the new value differs from the stored one. The
 * constructor sets the non-zero defaults and creates the lists. The event keeps its handlers in a
 * field that is left out of serialization, and adds or removes them with a lock-free
 * compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    /// <summary>
    /// The attribute enables field-based serialization of every instance field except the one
    /// marked NonSerialized below.
    /// </summary>
    [Serializable]
    public class SubiektGtDoDpdPickUpUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the properties below. Setting them directly would skip the change
        /// notification, so code inside the class also goes through the properties, as the
        /// constructor does.
        /// </summary>
        private bool _paczkaDox;
        private int _domyslnaDlugosc;
        private int _domyslnaWysokosc;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWaga;
        private bool _wagaZDokumentu;
        private string _domyslnyKodKrajuOdbiorcy;
        private bool _ubezpieczenieZKwotyDokumentu;
        private decimal _domyslnaKwotaUbezpieczenia;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        private bool _dodajNrDokumentuDoRef;
        private bool _dodajNrOryginalnyDoRef;
        private bool _dodajNrZrodlowyDoRef;
        private bool _dodajNrKoncowyDoRef;
        private string _dodajStalyTekstDoRef;
        /// <summary>
        /// List fields are compared by reference in their setters. Adding items to the current list
        /// changes the data but raises no notification.
        /// </summary>
        private List<AtrybutSubiektGtBase> _atrybutyDoRef;

        private bool _dodajNrDokumentuDoOpisu;
        private bool _dodajNrOryginalnyDoOpisu;
        private bool _dodajNrZrodlowyDoOpisu;
        private bool _dodajNrKoncowyDoOpisu;
        private string _dodajStalyTekstDoOpisu;
        private bool _wstawiajZawertoscPolaWlasnegoDoOpisu;
        private List<PoleWlasneSubiektGT> _polaWlasneWstawianeDoOpisu;
        private List<AtrybutSubiektGtBase> _atrybutyDoOpisu;

        /// <summary>
        /// Options for locating a pickup point. The pattern string is only stored here and is not
        /// checked or compiled in this class.
        /// </summary>
        private bool _punktNieSzukaj;
        private bool _punktZUwag;
        private string _punktZUwagRegex;
        private bool _punktZAtrybutow;
        private List<AtrybutSubiektGtBase> _punktZAtrybutowAtrybuty;

        /// <summary>
        /// Left out of serialization so that subscribers such as views are not written with the
        /// settings. After deserialization the field starts as null, and no handlers exist until
        /// someone subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Static, so all instances share one file name. GetNazwaPliku returns whatever value this
        /// field holds when it is called.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_dpd_pickup_ustawienia.xml";

        /// <summary>
        /// Fields not set here keep their type defaults: false, 0, 0m, and null for the strings.
        /// The lists are created so callers can add to them without a null check. No handler can be
        /// subscribed yet, so these property sets raise no events.
        /// </summary>
        public SubiektGtDoDpdPickUpUstawienia()
        {
            WagaZDokumentu = true;
            PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>();
            PunktZAtrybutowAtrybuty = new List<AtrybutSubiektGtBase>();
            PunktNieSzukaj = true;
            AtrybutyDoOpisu = new List<AtrybutSubiektGtBase>();
            AtrybutyDoRef = new List<AtrybutSubiektGtBase>();
        }

        /// <summary>
        /// Every scalar setter follows the same pattern. If the value is equal, it returns early.
        /// Otherwise it stores the value and then notifies, so handlers already see the new value.
        /// For example, setting true twice raises the event only once.
        /// </summary>
        public bool PaczkaDox
        {
            get => _paczkaDox;
            set
            {
                if (_paczkaDox == value) return;
                _paczkaDox = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PaczkaDox)));
            }
        }

        public int DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        public int DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        public int DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. Changing 1.0m to 1.00m counts as equal, so the setter
        /// returns early, keeps 1.0m and raises nothing.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                if (_domyslnaWaga == value) return;
                _domyslnaWaga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }

        public bool WagaZDokumentu
        {
            get => _wagaZDokumentu;
            set
            {
                if (_wagaZDokumentu == value) return;
                _wagaZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
            }
        }

        /// <summary>
        /// String == compares contents ordinally. A change from null to "" counts as a change and
        /// notifies, while assigning a different instance with the same text does not.
        /// </summary>
        public string DomyslnyKodKrajuOdbiorcy
        {
            get => _domyslnyKodKrajuOdbiorcy;
            set
            {
                if (_domyslnyKodKrajuOdbiorcy == value) return;
                _domyslnyKodKrajuOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKrajuOdbiorcy)));
            }
        }

        public bool UbezpieczenieZKwotyDokumentu
        {
            get => _ubezpieczenieZKwotyDokumentu;
            set
            {
                if (_ubezpieczenieZKwotyDokumentu == value) return;
                _ubezpieczenieZKwotyDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZKwotyDokumentu)));
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => _domyslnaKwotaUbezpieczenia;
            set
            {
                if (_domyslnaKwotaUbezpieczenia == value) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => _zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value) return;
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }

        public bool DodajNrDokumentuDoRef
        {
            get => _dodajNrDokumentuDoRef;
            set
            {
                if (_dodajNrDokumentuDoRef == value) return;
                _dodajNrDokumentuDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrDokumentuDoRef)));
            }
        }

        public bool DodajNrOryginalnyDoRef
        {
            get => _dodajNrOryginalnyDoRef;
            set
            {
                if (_dodajNrOryginalnyDoRef == value) return;
                _dodajNrOryginalnyDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrOryginalnyDoRef)));
            }
        }

        public bool DodajNrZrodlowyDoRef
        {
            get => _dodajNrZrodlowyDoRef;
            set
            {
                if (_dodajNrZrodlowyDoRef == value) return;
                _dodajNrZrodlowyDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrZrodlowyDoRef)));
            }
        }

        public bool DodajNrKoncowyDoRef
        {
            get => _dodajNrKoncowyDoRef;
            set
            {
                if (_dodajNrKoncowyDoRef == value) return;
                _dodajNrKoncowyDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrKoncowyDoRef)));
            }
        }

        public string DodajStalyTekstDoRef
        {
            get => _dodajStalyTekstDoRef;
            set
            {
                if (_dodajStalyTekstDoRef == value) return;
                _dodajStalyTekstDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajStalyTekstDoRef)));
            }
        }

        /// <summary>
        /// Equals(object, object) on lists checks reference identity. Assigning a new list with the
        /// same items notifies, and assigning the same list again does not. Assigning null is
        /// allowed and replaces the list created by the constructor.
        /// </summary>
        public List<AtrybutSubiektGtBase> AtrybutyDoRef
        {
            get => _atrybutyDoRef;
            set
            {
                if (Equals(_atrybutyDoRef, value)) return;
                _atrybutyDoRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyDoRef)));
            }
        }

        public bool DodajNrDokumentuDoOpisu
        {
            get => _dodajNrDokumentuDoOpisu;
            set
            {
                if (_dodajNrDokumentuDoOpisu == value) return;
                _dodajNrDokumentuDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrDokumentuDoOpisu)));
            }
        }

        public bool DodajNrOryginalnyDoOpisu
        {
            get => _dodajNrOryginalnyDoOpisu;
            set
            {
                if (_dodajNrOryginalnyDoOpisu == value) return;
                _dodajNrOryginalnyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrOryginalnyDoOpisu)));
            }
        }

        public bool DodajNrZrodlowyDoOpisu
        {
            get => _dodajNrZrodlowyDoOpisu;
            set
            {
                if (_dodajNrZrodlowyDoOpisu == value) return;
                _dodajNrZrodlowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrZrodlowyDoOpisu)));
            }
        }

        public bool DodajNrKoncowyDoOpisu
        {
            get => _dodajNrKoncowyDoOpisu;
            set
            {
                if (_dodajNrKoncowyDoOpisu == value) return;
                _dodajNrKoncowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrKoncowyDoOpisu)));
            }
        }

        public string DodajStalyTekstDoOpisu
        {
            get => _dodajStalyTekstDoOpisu;
            set
            {
                if (_dodajStalyTekstDoOpisu == value) return;
                _dodajStalyTekstDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajStalyTekstDoOpisu)));
            }
        }

        public bool WstawiajZawertoscPolaWlasnegoDoOpisu
        {
            get => _wstawiajZawertoscPolaWlasnegoDoOpisu;
            set
            {
                if (_wstawiajZawertoscPolaWlasnegoDoOpisu == value) return;
                _wstawiajZawertoscPolaWlasnegoDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajZawertoscPolaWlasnegoDoOpisu)));
            }
        }

        /// <summary>
        /// Uses the same reference comparison as AtrybutyDoRef, so in-place edits of the list are
        /// not announced.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
        {
            get => _polaWlasneWstawianeDoOpisu;
            set
            {
                if (Equals(_polaWlasneWstawianeDoOpisu, value)) return;
                _polaWlasneWstawianeDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PolaWlasneWstawianeDoOpisu)));
            }
        }

        public List<AtrybutSubiektGtBase> AtrybutyDoOpisu
        {
            get => _atrybutyDoOpisu;
            set
            {
                if (Equals(_atrybutyDoOpisu, value)) return;
                _atrybutyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AtrybutyDoOpisu)));
            }
        }

        public bool PunktNieSzukaj
        {
            get => _punktNieSzukaj;
            set
            {
                if (_punktNieSzukaj == value) return;
                _punktNieSzukaj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktNieSzukaj)));
            }
        }

        public bool PunktZUwag
        {
            get => _punktZUwag;
            set
            {
                if (_punktZUwag == value) return;
                _punktZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktZUwag)));
            }
        }

        public string PunktZUwagRegex
        {
            get => _punktZUwagRegex;
            set
            {
                if (_punktZUwagRegex == value) return;
                _punktZUwagRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktZUwagRegex)));
            }
        }

        public bool PunktZAtrybutow
        {
            get => _punktZAtrybutow;
            set
            {
                if (_punktZAtrybutow == value) return;
                _punktZAtrybutow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktZAtrybutow)));
            }
        }

        /// <summary>
        /// Holds the attributes used when PunktZAtrybutow is set. It uses the same reference-based
        /// change check as the other list properties.
        /// </summary>
        public List<AtrybutSubiektGtBase> PunktZAtrybutowAtrybuty
        {
            get => _punktZAtrybutowAtrybuty;
            set
            {
                if (Equals(_punktZAtrybutowAtrybuty, value)) return;
                _punktZAtrybutowAtrybuty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktZAtrybutowAtrybuty)));
            }
        }

        /// <summary>
        /// Reads the static field at call time, so every instance gives the same name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Custom accessors replace the compiler's default event storage. Delegates are immutable,
        /// so each change builds a new delegate and installs it only if no other thread replaced
        /// the field in the meantime.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler inital;
                PropertyChangedEventHandler initial = _propertyChanged;
                do
                {
                    inital = initial;
                    var desired = (PropertyChangedEventHandler) Delegate.Combine(inital, value);
                    // CompareExchange returns the value the field held before the call. If another
                    // thread changed it, that value differs from inital, and the loop retries with
                    // it.
                    initial = Interlocked.CompareExchange(ref _propertyChanged, desired, inital);
                } while (!ReferenceEquals(inital, initial));
            }
            remove
            {
                PropertyChangedEventHandler inital;
                PropertyChangedEventHandler initial = _propertyChanged;
                do
                {
                    inital = initial;
                    // Delegate.Remove takes out the last matching occurrence and returns the list
                    // unchanged if the handler is absent. Removing the only handler gives null,
                    // which makes OnPropertyChanged a no-op.
                    var desired = (PropertyChangedEventHandler) Delegate.Remove(inital, value);
                    initial = Interlocked.CompareExchange(ref _propertyChanged, desired, inital);
                } while (!ReferenceEquals(inital, initial));
            }
        }

        /// <summary>
        /// Raises the event synchronously on the caller's thread. It is protected, so derived
        /// classes can also raise it with their own arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the field once. A handler removed concurrently
            // therefore cannot turn the check and the call into a null dereference.
            _propertyChanged?.Invoke(this, eventArgs);
        }
    }
}

/*
 * Stores the switches read after an export: three parallel flag groups prefixed Zamowienie,
 * Handlowy and Magazynowy, a list of PoleDoZapisuListuWfMag targets, two ZastepnikiUstawienia
 * objects, and two mirrored sets of Allegro seller-id and transaction-id options, the second
 * suffixed Rest. Every property follows one pattern: the setter compares the new value with its
 * field, returns early if they are equal, otherwise stores it and calls OnPropertyChanged with the
 * property's own name. No property reads or constrains another, so the class itself allows any
 * combination of values.
 */
using DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI;
using DorvaTor.WFMAG.MODEL.POLA;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [System.Serializable]
    public class UstawieniaPoEksporcieWfMag : INotifyPropertyChanged
    {
        /// <summary>
        /// These flags have no initializer and the constructor does not set them, so every bool on
        /// a new instance is false.
        /// </summary>
        private bool _zapisujNrListuWNrPrzesylkiZamowienia;
        private bool _zamowienieZapisWPowiazanych;
        private bool _zamowienieZapisWPolachMagazynowego;
        private bool _zamowienieZapisWPolachHandlowego;
        private bool _zamowienieNadpiszOperatora;
        private bool _zapisujNrListuWPolach;
        private List<PoleDoZapisuListuWfMag> _polaDoZapisuListu;
        private bool _handlowyZapisWPowiazanych;
        private bool _handlowyZapisWPolachMagazynowego;
        private bool _handlowyZapisWPolachZamowienia;
        private bool _handlowyZapisWPrzesylceZamowienia;
        private bool _handlowyNadpiszOperatoraWZamowieniu;
        private bool _handlowyWstawiajDanePaczekDoTabeli;
        /// <summary>
        /// Both ZastepnikiUstawienia fields are created in the constructor and exist whatever the
        /// matching WstawiajDanePaczekDoTabeli flag holds.
        /// </summary>
        private ZastepnikiUstawienia _handlowyWstawiajDanePaczekDoTabeliUstawienia;
        private bool _magazynowyZapisWPowiazanych;
        private bool _magazynowyZapisWPolachHandlowego;
        private bool _magazynowyZapisWPolachZamowienia;
        private bool _magazynowyZapisWPrzesylceZamowienia;
        private bool _magazynowyNadpiszOperatoraWZamowieniu;
        private bool _magazynowyWstawiajDanePaczekDoTabeli;
        private ZastepnikiUstawienia _magazynowyWstawiajDanePaczekDoTabeliUstawienia;

        private bool _nieWstawiajNrLpDoAllegro;
        private bool _wstawiajNrLpDoAllegro;
        private bool _uzywajStalegoIdSprzedajacego;
        /// <summary>
        /// Zero until set, and stored independently of UzywajStalegoIdSprzedajacego.
        /// </summary>
        private long _staleIdSprzedajacego;
        private bool _idSprzedajacegoZUwag;
        /// <summary>
        /// Null until set; string fields here are stored exactly as given, with no trimming or
        /// validation.
        /// </summary>
        private string _idSprzedajacegoZUwagWyrazenie;
        private bool _idTransakcjiZNrZamowieniaKlienta;
        private bool _idTransakcjiZUwag;
        private string _idTransakcjiZUwagWyrazenie;


        /// <summary>
        /// Mirrors the block above field for field with a Rest suffix, except that it has no
        /// counterpart of NieWstawiajNrLpDoAllegro; the two blocks share no storage, so each value
        /// must be set on its own.
        /// </summary>
        private bool _wstawiajNrLpDoAllegroRest;
        private bool _uzywajStalegoIdSprzedajacegoRest;
        private long _staleIdSprzedajacegoRest;
        private bool _idSprzedajacegoRestZUwag;
        private string _idSprzedajacegoRestZUwagWyrazenie;
        private bool _idTransakcjiRestZNrZamowieniaKlienta;
        private bool _idTransakcjiRestZUwag;
        private string _idTransakcjiRestZUwagWyrazenie;

        /// <summary>
        /// Only the three reference-typed members get instances here; going through the setters
        /// does raise PropertyChanged, but no handler can be attached yet, so nothing observes it.
        /// A serializer that restores fields directly may skip this constructor, leaving these
        /// members as the stored data has them.
        /// </summary>
        public UstawieniaPoEksporcieWfMag()
        {
            PolaDoZapisuListu = new List<PoleDoZapisuListuWfMag>();
            MagazynowyWstawiajDanePaczekDoTabeliUstawienia = new ZastepnikiUstawienia();
            HandlowyWstawiajDanePaczekDoTabeliUstawienia = new ZastepnikiUstawienia();
        }
        public bool ZapisujNrListuWNrPrzesylkiZamowienia
        {
            get { return _zapisujNrListuWNrPrzesylkiZamowienia; }
            set
            {
                // Repeated writes of the same bool produce no event; only a flip from false to
                // true or back notifies.
                if (_zapisujNrListuWNrPrzesylkiZamowienia == value)
                {
                    return;
                }

                _zapisujNrListuWNrPrzesylkiZamowienia = value;
                // nameof keeps the reported name equal to the property's name through renames,
                // which matters for listeners that match on PropertyName.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisujNrListuWNrPrzesylkiZamowienia)));
            }
        }
        /// <summary>
        /// The Zamowienie flags are independent of each other and of the Handlowy and Magazynowy
        /// groups; setting one raises only its own event.
        /// </summary>
        public bool ZamowienieZapisWPowiazanych
        {
            get { return _zamowienieZapisWPowiazanych; }
            set
            {
                if (_zamowienieZapisWPowiazanych == value)
                {
                    return;
                }

                _zamowienieZapisWPowiazanych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZamowienieZapisWPowiazanych)));
            }
        }
        public bool ZamowienieZapisWPolachMagazynowego
        {
            get { return _zamowienieZapisWPolachMagazynowego; }
            set
            {
                if (_zamowienieZapisWPolachMagazynowego == value)
                {
                    return;
                }

                _zamowienieZapisWPolachMagazynowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZamowienieZapisWPolachMagazynowego)));
            }
        }
        public bool ZamowienieZapisWPolachHandlowego
        {
            get { return _zamowienieZapisWPolachHandlowego; }
            set
            {
                if (_zamowienieZapisWPolachHandlowego == value)
                {
                    return;
                }

                _zamowienieZapisWPolachHandlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZamowienieZapisWPolachHandlowego)));
            }
        }
        /// <summary>
        /// ZamowienieNadpiszOperatora, HandlowyNadpiszOperatoraWZamowieniu and
        /// MagazynowyNadpiszOperatoraWZamowieniu are separate fields, and setting one leaves the
        /// other two as they were.
        /// </summary>
        public bool ZamowienieNadpiszOperatora
        {
            get { return _zamowienieNadpiszOperatora; }
            set
            {
                if (_zamowienieNadpiszOperatora == value)
                {
                    return;
                }

                _zamowienieNadpiszOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZamowienieNadpiszOperatora)));
            }
        }
        /// <summary>
        /// ZapisujNrListuWPolach and PolaDoZapisuListu are stored apart: clearing the flag keeps
        /// the list contents, and an empty list with the flag set is accepted here.
        /// </summary>
        public bool ZapisujNrListuWPolach
        {
            get { return _zapisujNrListuWPolach; }
            set
            {
                if (_zapisujNrListuWPolach == value)
                {
                    return;
                }

                _zapisujNrListuWPolach = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisujNrListuWPolach)));
            }
        }
        public List<PoleDoZapisuListuWfMag> PolaDoZapisuListu
        {
            get { return _polaDoZapisuListu; }
            set
            {
                // Reference comparison, because List does not override Equals: a different
                // instance notifies even when its items match, while Add, Remove or editing
                // entries in place raises nothing from this class.
                if (Equals(_polaDoZapisuListu, value))
                {
                    return;
                }

                _polaDoZapisuListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PolaDoZapisuListu)));
            }
        }
        /// <summary>
        /// The Handlowy group parallels the Magazynowy group below: each has ZapisWPowiazanych, two
        /// ZapisWPolach flags naming the other two prefixes, ZapisWPrzesylceZamowienia,
        /// NadpiszOperatoraWZamowieniu, and WstawiajDanePaczekDoTabeli with its
        /// ZastepnikiUstawienia.
        /// </summary>
        public bool HandlowyZapisWPowiazanych
        {
            get { return _handlowyZapisWPowiazanych; }
            set
            {
                if (_handlowyZapisWPowiazanych == value)
                {
                    return;
                }

                _handlowyZapisWPowiazanych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyZapisWPowiazanych)));
            }
        }
        public bool HandlowyZapisWPolachMagazynowego
        {
            get { return _handlowyZapisWPolachMagazynowego; }
            set
            {
                if (_handlowyZapisWPolachMagazynowego == value)
                {
                    return;
                }

                _handlowyZapisWPolachMagazynowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyZapisWPolachMagazynowego)));
            }
        }
        public bool HandlowyZapisWPolachZamowienia
        {
            get { return _handlowyZapisWPolachZamowienia; }
            set
            {
                if (_handlowyZapisWPolachZamowienia == value)
                {
                    return;
                }

                _handlowyZapisWPolachZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyZapisWPolachZamowienia)));
            }
        }
        public bool HandlowyZapisWPrzesylceZamowienia
        {
            get { return _handlowyZapisWPrzesylceZamowienia; }
            set
            {
                if (_handlowyZapisWPrzesylceZamowienia == value)
                {
                    return;
                }

                _handlowyZapisWPrzesylceZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyZapisWPrzesylceZamowienia)));
            }
        }
        public bool HandlowyNadpiszOperatoraWZamowieniu
        {
            get { return _handlowyNadpiszOperatoraWZamowieniu; }
            set
            {
                if (_handlowyNadpiszOperatoraWZamowieniu == value)
                {
                    return;
                }

                _handlowyNadpiszOperatoraWZamowieniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyNadpiszOperatoraWZamowieniu)));
            }
        }
        /// <summary>
        /// This flag and HandlowyWstawiajDanePaczekDoTabeliUstawienia change independently;
        /// replacing the settings object does not toggle the flag, and toggling the flag does not
        /// change the object.
        /// </summary>
        public bool HandlowyWstawiajDanePaczekDoTabeli
        {
            get { return _handlowyWstawiajDanePaczekDoTabeli; }
            set
            {
                if (_handlowyWstawiajDanePaczekDoTabeli == value)
                {
                    return;
                }

                _handlowyWstawiajDanePaczekDoTabeli = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyWstawiajDanePaczekDoTabeli)));
            }
        }
        public ZastepnikiUstawienia HandlowyWstawiajDanePaczekDoTabeliUstawienia
        {
            get { return _handlowyWstawiajDanePaczekDoTabeliUstawienia; }
            set
            {
                // object.Equals returns true for the same reference or for two nulls, and
                // otherwise defers to ZastepnikiUstawienia's own Equals, so whether a distinct but
                // equal object is skipped depends on that type.
                if (Equals(_handlowyWstawiajDanePaczekDoTabeliUstawienia, value))
                {
                    return;
                }

                _handlowyWstawiajDanePaczekDoTabeliUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HandlowyWstawiajDanePaczekDoTabeliUstawienia)));
            }
        }
        /// <summary>
        /// Magazynowy flags match the Handlowy ones one to one but are separate fields, so changing
        /// a Handlowy option never changes its Magazynowy counterpart.
        /// </summary>
        public bool MagazynowyZapisWPowiazanych
        {
            get { return _magazynowyZapisWPowiazanych; }
            set
            {
                if (_magazynowyZapisWPowiazanych == value)
                {
                    return;
                }

                _magazynowyZapisWPowiazanych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyZapisWPowiazanych)));
            }
        }
        public bool MagazynowyZapisWPolachHandlowego
        {
            get { return _magazynowyZapisWPolachHandlowego; }
            set
            {
                if (_magazynowyZapisWPolachHandlowego == value)
                {
                    return;
                }

                _magazynowyZapisWPolachHandlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyZapisWPolachHandlowego)));
            }
        }
        public bool MagazynowyZapisWPolachZamowienia
        {
            get { return _magazynowyZapisWPolachZamowienia; }
            set
            {
                if (_magazynowyZapisWPolachZamowienia == value)
                {
                    return;
                }

                _magazynowyZapisWPolachZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyZapisWPolachZamowienia)));
            }
        }
        public bool MagazynowyZapisWPrzesylceZamowienia
        {
            get { return _magazynowyZapisWPrzesylceZamowienia; }
            set
            {
                if (_magazynowyZapisWPrzesylceZamowienia == value)
                {
                    return;
                }

                _magazynowyZapisWPrzesylceZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyZapisWPrzesylceZamowienia)));
            }
        }
        public bool MagazynowyNadpiszOperatoraWZamowieniu
        {
            get { return _magazynowyNadpiszOperatoraWZamowieniu; }
            set
            {
                if (_magazynowyNadpiszOperatoraWZamowieniu == value)
                {
                    return;
                }

                _magazynowyNadpiszOperatoraWZamowieniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyNadpiszOperatoraWZamowieniu)));
            }
        }
        public bool MagazynowyWstawiajDanePaczekDoTabeli
        {
            get { return _magazynowyWstawiajDanePaczekDoTabeli; }
            set
            {
                if (_magazynowyWstawiajDanePaczekDoTabeli == value)
                {
                    return;
                }

                _magazynowyWstawiajDanePaczekDoTabeli = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyWstawiajDanePaczekDoTabeli)));
            }
        }
        public ZastepnikiUstawienia MagazynowyWstawiajDanePaczekDoTabeliUstawienia
        {
            get { return _magazynowyWstawiajDanePaczekDoTabeliUstawienia; }
            set
            {
                // Null is accepted and notifies if the field held an object; after that the getter
                // returns null instead of the instance the constructor made.
                if (Equals(_magazynowyWstawiajDanePaczekDoTabeliUstawienia, value))
                {
                    return;
                }

                _magazynowyWstawiajDanePaczekDoTabeliUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MagazynowyWstawiajDanePaczekDoTabeliUstawienia)));
            }
        }
        /// <summary>
        /// Setting this does not clear WstawiajNrLpDoAllegro, and the reverse holds too, so both
        /// can be true or both false at once.
        /// </summary>
        public bool NieWstawiajNrLpDoAllegro
        {
            get { return _nieWstawiajNrLpDoAllegro; }
            set
            {
                if (_nieWstawiajNrLpDoAllegro == value)
                {
                    return;
                }

                _nieWstawiajNrLpDoAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajNrLpDoAllegro)));
            }
        }
        public bool WstawiajNrLpDoAllegro
        {
            get { return _wstawiajNrLpDoAllegro; }
            set
            {
                if (_wstawiajNrLpDoAllegro == value)
                {
                    return;
                }

                _wstawiajNrLpDoAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNrLpDoAllegro)));
            }
        }
        /// <summary>
        /// Only this flag's own value is compared; StaleIdSprzedajacego keeps its stored number
        /// whether this is true or false.
        /// </summary>
        public bool UzywajStalegoIdSprzedajacego
        {
            get { return _uzywajStalegoIdSprzedajacego; }
            set
            {
                if (_uzywajStalegoIdSprzedajacego == value)
                {
                    return;
                }

                _uzywajStalegoIdSprzedajacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzywajStalegoIdSprzedajacego)));
            }
        }
        /// <summary>
        /// Long comparison: from the default 0, writing 0 does nothing, writing 42 stores it and
        /// raises the event named StaleIdSprzedajacego, and writing 42 again is a no-op.
        /// </summary>
        public long StaleIdSprzedajacego
        {
            get { return _staleIdSprzedajacego; }
            set
            {
                if (_staleIdSprzedajacego == value)
                {
                    return;
                }

                _staleIdSprzedajacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StaleIdSprzedajacego)));
            }
        }
        /// <summary>
        /// IdSprzedajacegoZUwag and UzywajStalegoIdSprzedajacego are plain flags, and this class
        /// allows both to be true together.
        /// </summary>
        public bool IdSprzedajacegoZUwag
        {
            get { return _idSprzedajacegoZUwag; }
            set
            {
                if (_idSprzedajacegoZUwag == value)
                {
                    return;
                }

                _idSprzedajacegoZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedajacegoZUwag)));
            }
        }
        public string IdSprzedajacegoZUwagWyrazenie
        {
            get { return _idSprzedajacegoZUwagWyrazenie; }
            set
            {
                // string.Equals(string, string) is ordinal and case-sensitive and treats two nulls
                // as equal: null over null is ignored, but null to empty, or a change of letter
                // case alone, raises the event.
                if (string.Equals(_idSprzedajacegoZUwagWyrazenie, value))
                {
                    return;
                }

                _idSprzedajacegoZUwagWyrazenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedajacegoZUwagWyrazenie)));
            }
        }
        /// <summary>
        /// IdTransakcjiZNrZamowieniaKlienta and IdTransakcjiZUwag are stored independently, and
        /// IdTransakcjiZUwagWyrazenie keeps its text even while IdTransakcjiZUwag is false.
        /// </summary>
        public bool IdTransakcjiZNrZamowieniaKlienta
        {
            get { return _idTransakcjiZNrZamowieniaKlienta; }
            set
            {
                if (_idTransakcjiZNrZamowieniaKlienta == value)
                {
                    return;
                }

                _idTransakcjiZNrZamowieniaKlienta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiZNrZamowieniaKlienta)));
            }
        }
        public bool IdTransakcjiZUwag
        {
            get { return _idTransakcjiZUwag; }
            set
            {
                if (_idTransakcjiZUwag == value)
                {
                    return;
                }

                _idTransakcjiZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiZUwag)));
            }
        }
        public string IdTransakcjiZUwagWyrazenie
        {
            get { return _idTransakcjiZUwagWyrazenie; }
            set
            {
                if (string.Equals(_idTransakcjiZUwagWyrazenie, value))
                {
                    return;
                }

                _idTransakcjiZUwagWyrazenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiZUwagWyrazenie)));
            }
        }
        
        /// <summary>
        /// Writing WstawiajNrLpDoAllegro leaves this flag untouched, and each raises its own name,
        /// so a listener watching the non-Rest name does not see Rest changes.
        /// </summary>
        public bool WstawiajNrLpDoAllegroRest
        {
            get { return _wstawiajNrLpDoAllegroRest; }
            set
            {
                if (_wstawiajNrLpDoAllegroRest == value)
                {
                    return;
                }

                _wstawiajNrLpDoAllegroRest = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNrLpDoAllegroRest)));
            }
        }
        public bool UzywajStalegoIdSprzedajacegoRest
        {
            get { return _uzywajStalegoIdSprzedajacegoRest; }
            set
            {
                if (_uzywajStalegoIdSprzedajacegoRest == value)
                {
                    return;
                }

                _uzywajStalegoIdSprzedajacegoRest = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzywajStalegoIdSprzedajacegoRest)));
            }
        }
        /// <summary>
        /// Same rule as StaleIdSprzedajacego: default 0, equal writes ignored, and no link to
        /// UzywajStalegoIdSprzedajacegoRest.
        /// </summary>
        public long StaleIdSprzedajacegoRest
        {
            get { return _staleIdSprzedajacegoRest; }
            set
            {
                if (_staleIdSprzedajacegoRest == value)
                {
                    return;
                }

                _staleIdSprzedajacegoRest = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StaleIdSprzedajacegoRest)));
            }
        }
        /// <summary>
        /// IdSprzedajacegoRestZUwag, its expression and UzywajStalegoIdSprzedajacegoRest can all be
        /// set at once; nothing in this class chooses between them.
        /// </summary>
        public bool IdSprzedajacegoRestZUwag
        {
            get { return _idSprzedajacegoRestZUwag; }
            set
            {
                if (_idSprzedajacegoRestZUwag == value)
                {
                    return;
                }

                _idSprzedajacegoRestZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedajacegoRestZUwag)));
            }
        }
        public string IdSprzedajacegoRestZUwagWyrazenie
        {
            get { return _idSprzedajacegoRestZUwagWyrazenie; }
            set
            {
                // Ordinal comparison as in the non-Rest expression setters; an empty string and
                // null count as different values.
                if (string.Equals(_idSprzedajacegoRestZUwagWyrazenie, value))
                {
                    return;
                }

                _idSprzedajacegoRestZUwagWyrazenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedajacegoRestZUwagWyrazenie)));
            }
        }
        public bool IdTransakcjiRestZNrZamowieniaKlienta
        {
            get { return _idTransakcjiRestZNrZamowieniaKlienta; }
            set
            {
                if (_idTransakcjiRestZNrZamowieniaKlienta == value)
                {
                    return;
                }

                _idTransakcjiRestZNrZamowieniaKlienta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiRestZNrZamowieniaKlienta)));
            }
        }
        /// <summary>
        /// IdTransakcjiRestZUwagWyrazenie keeps its text whatever this flag holds, so clearing and
        /// setting the flag again finds the earlier text unchanged.
        /// </summary>
        public bool IdTransakcjiRestZUwag
        {
            get { return _idTransakcjiRestZUwag; }
            set
            {
                if (_idTransakcjiRestZUwag == value)
                {
                    return;
                }

                _idTransakcjiRestZUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiRestZUwag)));
            }
        }
        public string IdTransakcjiRestZUwagWyrazenie
        {
            get { return _idTransakcjiRestZUwagWyrazenie; }
            set
            {
                if (string.Equals(_idTransakcjiRestZUwagWyrazenie, value))
                {
                    return;
                }

                _idTransakcjiRestZUwagWyrazenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiRestZUwagWyrazenie)));
            }
        }
        
        /// <summary>
        /// The field: target puts NonSerialized on the event's delegate storage, so subscribers are
        /// kept out of the serialized settings; after deserialization through a formatter that
        /// honours it, the event has no handlers and listeners must subscribe again.
        /// </summary>
        [field: System.NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the setter's thread after the field is updated, so
                // they read the new value; an exception from a handler leaves the setter with the
                // new value already stored.
                handler(this, eventArgs);
            }
        }
    }
}

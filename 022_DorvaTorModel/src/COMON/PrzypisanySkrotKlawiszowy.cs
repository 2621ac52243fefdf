/*
 * Assigns a keyboard shortcut to an application module and function, keeps display texts for both,
 * and raises PropertyChanged only for values that actually change, so a WPF view can bind to it.
 * Key and modifier edits go through ZapiszKlawisz and ZapisModyfikator, which change the nested
 * SkrotKlawiaturowy and then refresh NazwaSkrotu from its text. Assigning Skrot directly does not
 * refresh NazwaSkrotu.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class PrzypisanySkrotKlawiszowy : INotifyPropertyChanged
    {
        /// <summary>
        /// Excluded from serialization, so subscribers are not written with the object. After
        /// deserialization it is null and no events fire until views subscribe again.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// NazwaSkrotu is left null here rather than empty, until one of the editing methods runs.
        /// </summary>
        public PrzypisanySkrotKlawiszowy() {
            Modul = ModulAplikacji.Brak;
            OpisModulu = ModulAplikacji.Brak.GetOpis();
            Funkcja = FunkcjaSkrotu.Brak;
            OpisFunkcji = FunkcjaSkrotu.Brak.GetOpis();
            Skrot = new SkrotKlawiaturowy();
        }

        /// <summary>
        /// The given shortcut is stored by reference, so later edits through ZapiszKlawisz also
        /// change the caller's object. NazwaSkrotu is not computed here.
        /// </summary>
        public PrzypisanySkrotKlawiszowy(ModulAplikacji modul, FunkcjaSkrotu funkcja, SkrotKlawiaturowy skrot) {
            Modul = modul;
            OpisModulu = modul.GetOpisAlboWartosc();
            Funkcja = funkcja;
            OpisFunkcji = funkcja.GetOpisAlboWartosc();
            Skrot = skrot;
        }

        ModulAplikacji _modul;

        public ModulAplikacji Modul
        {
            get => _modul;
            set
            {
                if (_modul == value)
                    return;
                _modul = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.Modul);
            }
        }

        FunkcjaSkrotu _funkcja;

        public FunkcjaSkrotu Funkcja
        {
            get => _funkcja;
            set
            {
                if (_funkcja == value)
                    return;
                _funkcja = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.Funkcja);
            }
        }

        SkrotKlawiaturowy _skrot;

        public SkrotKlawiaturowy Skrot
        {
            get => _skrot;
            set
            {
                // SkrotKlawiaturowy does not override Equals, so this compares references. A new
                // instance with the same key still counts as a change.
                if (object.Equals(_skrot, value))
                    return;
                _skrot = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.Skrot);
            }
        }

        string _nazwaSkrotu;

        /// <summary>
        /// The nested shortcut raises its own Klawisz event, not this object's Skrot event, so
        /// views learn of the edit through NazwaSkrotu. Example: Key.S with ModifierKeys.Control
        /// gives "Control + S".
        /// </summary>
        public void ZapiszKlawisz(Key klawisz) {
            Skrot.Klawisz = klawisz;
            NazwaSkrotu = Skrot.ToString();
        }

        public void ZapisModyfikator(ModifierKeys modyfikatory) {
            Skrot.Modyfikatory = modyfikatory;
            NazwaSkrotu = Skrot.ToString();
        }

        string _opisModulu;

        public string OpisModulu
        {
            get => _opisModulu;
            set
            {
                if (string.Equals(_opisModulu, value, StringComparison.Ordinal))
                    return;
                _opisModulu = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.OpisModulu);
            }
        }

        string _opisFunkcji;

        public string OpisFunkcji
        {
            get => _opisFunkcji;
            set
            {
                if (string.Equals(_opisFunkcji, value, StringComparison.Ordinal))
                    return;
                _opisFunkcji = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.OpisFunkcji);
            }
        }

        public string NazwaSkrotu
        {
            get => _nazwaSkrotu;
            set
            {
                if (string.Equals(_nazwaSkrotu, value, StringComparison.Ordinal))
                    return;
                _nazwaSkrotu = value;
                OnPropertyChanged(PrzypisanySkrotKlawiszowyProps.NazwaSkrotu);
            }
        }

        /// <summary>
        /// A new empty shortcut makes NazwaSkrotu the empty string, because SkrotKlawiaturowy
        /// returns string.Empty for None and None.
        /// </summary>
        public void UsunSkrot() {
            Skrot = new SkrotKlawiaturowy();
            NazwaSkrotu = Skrot.ToString();
        }

        /// <summary>
        /// With an empty shortcut the result starts with a space, because the empty key text is
        /// still joined.
        /// </summary>
        public override string ToString() {
            return Skrot.ToString() + " " + OpisModulu + " " + OpisFunkcji;
        }

        /// <summary>
        /// Lock-free subscription: read the current delegate, build the combined one, and let
        /// CompareExchange store it only if the field is still unchanged. Otherwise retry with the
        /// value another thread stored. Remove works the same way.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
            remove
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
        }

        /// <summary>
        /// The local copy keeps a handler removed on another thread between the null check and the
        /// call from causing a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}

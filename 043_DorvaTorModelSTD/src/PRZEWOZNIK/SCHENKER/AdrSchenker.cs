/*
 * Serializable, bindable holder of eight values for Schenker: five nullable strings, the decimal
 * Waga, the short LiczbaOpakowan and the bool WylaczenieNaIlosc. Every setter compares the new
 * value with its backing field and returns early when they match, so PropertyChanged fires only on
 * a real change. RaisePropertyChanged takes the property name from the calling setter, so bindings
 * learn which value changed without hand-written name strings.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class AdrSchenker : INotifyPropertyChanged
    {
        private string? _numerUN;
        private string? _grupa;
        private decimal _waga;
        private short _liczbaOpakowan;
        private string? _typOpakowania;
        private bool _wylaczenieNaIlosc;
        private string? _uwagi;
        private string? _nazwaTechniczna;


        public string? NumerUN {
            get { return _numerUN; }
            set
            {
                // The static string.Equals compares ordinally and treats two nulls as equal, so
                // null over null or "A" over "A" raises nothing, while "a" over "A" does.
                if (string.Equals(_numerUN, value))
                {
                    return;
                }
                _numerUN = value;
                RaisePropertyChanged();
            }
        }
        public string? Grupa {
            get { return _grupa; }
            set
            {
                if (string.Equals(_grupa, value))
                {
                    return;
                }
                _grupa = value;
                RaisePropertyChanged();
            }
        }
        public decimal Waga {
            get { return _waga; }
            set
            {
                // decimal.Equals compares numeric value, not scale: changing 1.0m to 1.00m leaves
                // the old field in place and raises no event.
                if (decimal.Equals(_waga, value))
                {
                    return;
                }
                _waga = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// short holds -32768 to 32767, so any count outside that range cannot be stored here.
        /// </summary>
        public short LiczbaOpakowan {
            get { return _liczbaOpakowan; }
            set
            {
                if (_liczbaOpakowan == value)
                {
                    return;
                }
                _liczbaOpakowan = value;
                RaisePropertyChanged();
            }
        }
        public string? TypOpakowania {
            get { return _typOpakowania; }
            set
            {
                if (string.Equals(_typOpakowania, value))
                {
                    return;
                }
                _typOpakowania = value;
                RaisePropertyChanged();
            }
        }
        public bool WylaczenieNaIlosc {
            get { return _wylaczenieNaIlosc; }
            set
            {
                if (_wylaczenieNaIlosc == value)
                {
                    return;
                }
                _wylaczenieNaIlosc = value;
                RaisePropertyChanged();
            }
        }
        public string? Uwagi {
            get { return _uwagi; }
            set {
                if (string.Equals(_uwagi, value))
                {
                    return;
                }
                _uwagi = value;
                RaisePropertyChanged();
            }
        }
        public string? NazwaTechniczna {
            get { return _nazwaTechniczna; }
            set {
                if (string.Equals(_nazwaTechniczna, value))
                {
                    return;
                }
                _nazwaTechniczna = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not written
        /// out with the object and a deserialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // Copying the delegate to a local first means a listener removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

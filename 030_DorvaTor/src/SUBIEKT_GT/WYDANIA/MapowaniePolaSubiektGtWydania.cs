/*
 * Pairs a RodzajPolaSubiektGt value (PoleSubiekta) with a RodzajPolaWydania value (PoleWydania),
 * plus optional regular-expression text and Prefix/Sufix strings. Every setter returns early when
 * the value is unchanged; otherwise it stores the value and raises PropertyChanged, so bound views
 * refresh only on real changes. ToString builds a one-line summary of the mapping.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Serializable, together with the NonSerialized event field below, lets the mapping be
    /// binary-serialized without carrying subscribed handlers along.
    /// </summary>
    [Serializable]
    public class MapowaniePolaSubiektGtWydania : INotifyPropertyChanged
    {
        private RodzajPolaSubiektGt _poleSubiekta;

        public RodzajPolaSubiektGt PoleSubiekta
        {
            get => _poleSubiekta;
            set
            {
                if (_poleSubiekta == value) return;
                _poleSubiekta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleSubiekta)));
            }
        }

        private string _wyrazenieRegularne;

        public string WyrazenieRegularne
        {
            get => _wyrazenieRegularne;
            set
            {
                // string.Equals is ordinal and case-sensitive and treats two nulls as equal, so
                // assigning null over null raises no event.
                if (string.Equals(_wyrazenieRegularne, value)) return;
                _wyrazenieRegularne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyrazenieRegularne)));
            }
        }

        private RodzajPolaWydania _poleWydania;

        public RodzajPolaWydania PoleWydania
        {
            get => _poleWydania;
            set
            {
                if (_poleWydania == value) return;
                _poleWydania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleWydania)));
            }
        }
        
        private string _prefix;

        public string Prefix
        {
            get => _prefix;
            set
            {
                if (string.Equals(_prefix, value)) return;
                _prefix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Prefix)));
            }
        }

        private string _sufix;

        public string Sufix
        {
            get => _sufix;
            set
            {
                if (string.Equals(_sufix, value)) return;
                _sufix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sufix)));
            }
        }

        public override string ToString()
        {
            // Only a marker for the pattern is shown, not its text; whitespace-only text counts as
            // absent.
            var regex = !string.IsNullOrWhiteSpace(this.WyrazenieRegularne) ? "+REGEX" : string.Empty;
            // With PoleWydania A, Prefix "x", PoleSubiekta B, a non-blank pattern and a null
            // Sufix, this gives "A - x[B+REGEX]"; null strings interpolate as empty.
            return $"{PoleWydania} - {Prefix}[{PoleSubiekta}{regex}]{Sufix}";
        }

        /// <summary>
        /// The field: target puts NonSerialized on the backing delegate, so after deserialization
        /// the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

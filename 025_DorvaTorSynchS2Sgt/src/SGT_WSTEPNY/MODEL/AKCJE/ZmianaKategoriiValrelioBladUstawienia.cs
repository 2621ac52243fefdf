/*
 * Holds the ZmianaKategoriiValrelioBlad action settings: a KategoriaSubiektGt, the switch
 * WstawiajNazwyBlednychDoUwag, and three strings named as prefix, separator and suffix for that
 * option. Every setter returns early when the value is unchanged; otherwise it stores the value
 * and raises PropertyChanged with its own name. Event subscribers are not serialized with the
 * object.
 */
using System;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class ZmianaKategoriiValrelioBladUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        string _guid;
        KategoriaSubiektGt _kategoria;
        bool _wstawiajNazwyBlednychDoUwag;
        string _wstawiajNazwyBlednychDoUwagPrefix;
        string _wstawiajNazwyBlednychDoUwagSeparator;
        string _wstawiajNazwyBlednychDoUwagSufix;

        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                {
                    return;
                }

                _guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        public KategoriaSubiektGt Kategoria
        {
            get => _kategoria;
            set
            {
                // Static object.Equals tolerates null and defers to KategoriaSubiektGt's Equals
                // override if present; otherwise two instances describing the same category still
                // count as different and raise the event.
                if (Equals(_kategoria, value))
                {
                    return;
                }

                _kategoria = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kategoria)));
            }
        }

        public bool WstawiajNazwyBlednychDoUwag
        {
            get => _wstawiajNazwyBlednychDoUwag;
            set
            {
                if (_wstawiajNazwyBlednychDoUwag == value)
                {

                    return;
                }

                _wstawiajNazwyBlednychDoUwag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNazwyBlednychDoUwag)));
            }
        }

        
        /// <summary>
        /// The three text parts are independent of the switch: they keep their values, and raise
        /// events, whether or not WstawiajNazwyBlednychDoUwag is true.
        /// </summary>
        public string WstawiajNazwyBlednychDoUwagPrefix
        {
            get => _wstawiajNazwyBlednychDoUwagPrefix;
            set
            {
                // Ordinal, case-sensitive comparison: changing "; " to ";" or null to an empty
                // string raises the event, since whitespace and null both count as differences.
                if (string.Equals(_wstawiajNazwyBlednychDoUwagPrefix, value, StringComparison.Ordinal))
                    return;
                _wstawiajNazwyBlednychDoUwagPrefix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNazwyBlednychDoUwagPrefix)));
            }
        }

        public string WstawiajNazwyBlednychDoUwagSeparator
        {
            get => _wstawiajNazwyBlednychDoUwagSeparator;
            set
            {
                if (string.Equals(_wstawiajNazwyBlednychDoUwagSeparator, value, StringComparison.Ordinal))
                    return;
                _wstawiajNazwyBlednychDoUwagSeparator = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNazwyBlednychDoUwagSeparator)));
            }
        }

        public string WstawiajNazwyBlednychDoUwagSufix
        {
            get => _wstawiajNazwyBlednychDoUwagSufix;
            set
            {
                if (string.Equals(_wstawiajNazwyBlednychDoUwagSufix, value, StringComparison.Ordinal))
                    return;
                _wstawiajNazwyBlednychDoUwagSufix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNazwyBlednychDoUwagSufix)));
            }
        }
        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Each caller allocates its own PropertyChangedEventArgs; handlers receive this
            // instance as sender and tell the properties apart by PropertyName.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }

}

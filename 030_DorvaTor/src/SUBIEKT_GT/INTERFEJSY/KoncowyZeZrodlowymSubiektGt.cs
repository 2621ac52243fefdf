/*
 * Pairs two document references, one marked Koncowy and one Zrodlowy. Each is described by a
 * TypDokumentuSubiektGT value, a long warehouse id, a long id and a string number. Every setter
 * follows the same pattern: an equal value returns early; otherwise the field is written and
 * OnPropertyChanged is called with the property's own name. No member links the two sides, so
 * keeping them consistent is left to the caller. Serialization carries all eight fields but not
 * the event subscribers.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class KoncowyZeZrodlowymSubiektGt : INotifyPropertyChanged
    {
        private TypDokumentuSubiektGT _typKoncowy;
        private long _idMagazynuKoncowy;
        private long _idKoncowy;
        private string _numerKoncowy;
        private TypDokumentuSubiektGT _typZrodlowy;
        private long _idMagazynuZrodlowy;
        private long _idZrodlowy;
        private string _numerZrodlowy;

        public TypDokumentuSubiektGT TypKoncowy
        {
            get => _typKoncowy;
            set
            {
                // Enum equality compares underlying values, so assigning the current member again
                // raises no event.
                if (_typKoncowy == value)
                    return;

                _typKoncowy = value;
                // Raised after the write, so a handler reading TypKoncowy already sees the new
                // value.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypKoncowy)));
            }
        }
        public long IdMagazynuKoncowy
        {
            get => _idMagazynuKoncowy;
            set
            {
                // A new instance holds 0 here, so assigning 0 before any other value raises
                // nothing.
                if (_idMagazynuKoncowy == value)
                    return;

                _idMagazynuKoncowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMagazynuKoncowy)));
            }
        }
        public long IdKoncowy
        {
            get => _idKoncowy;
            set
            {
                if (_idKoncowy == value)
                    return;

                _idKoncowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKoncowy)));
            }
        }
        public string NumerKoncowy
        {
            get => _numerKoncowy;
            set
            {
                // Ordinal comparison: null over null counts as unchanged, while "A1" over "a1" is
                // a change and raises the event.
                if (string.Equals(_numerKoncowy, value, StringComparison.Ordinal))
                    return;

                _numerKoncowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKoncowy)));
            }
        }
        public TypDokumentuSubiektGT TypZrodlowy
        {
            get => _typZrodlowy;
            set
            {
                if (_typZrodlowy == value)
                    return;

                _typZrodlowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypZrodlowy)));
            }
        }

        public long IdMagazynuZrodlowy
        {
            get => _idMagazynuZrodlowy;
            set
            {
                if (_idMagazynuZrodlowy == value)
                    return;

                _idMagazynuZrodlowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMagazynuZrodlowy)));
            }
        }

        public long IdZrodlowy
        {
            get => _idZrodlowy;
            set
            {
                if (_idZrodlowy == value)
                    return;

                _idZrodlowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdZrodlowy)));
            }
        }

        public string NumerZrodlowy
        {
            get => _numerZrodlowy;
            set
            {
                // Same ordinal rule as NumerKoncowy, so a number that differs only in letter case
                // is reported.
                if (string.Equals(_numerZrodlowy, value, StringComparison.Ordinal))
                    return;

                _numerZrodlowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZrodlowy)));
            }
        }

        /// <summary>
        /// public event PropertyChangedEventHandler PropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// protected void OnPropertyChanged
        /// </summary>
        /// <param name="eventArgs">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event once into a local means a handler removed on another thread after
            // the null check cannot leave a null delegate to invoke.
            var eventCopy = PropertyChanged;

            eventCopy?.Invoke(this, eventArgs);
        }
    }
}

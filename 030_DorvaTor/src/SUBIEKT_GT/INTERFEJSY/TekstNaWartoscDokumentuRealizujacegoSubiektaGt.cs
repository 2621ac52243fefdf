/*
 * Pairs a string with a TypDokumentuRealizujacegoSubiektGt value in a serializable object that
 * raises PropertyChanged only when a setter receives a different value.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class TekstNaWartoscDokumentuRealizujacegoSubiektaGt : INotifyPropertyChanged
    {
        private string _tekst;
        private TypDokumentuRealizujacegoSubiektGt _typ;

        public string Tekst
        {
            get => _tekst;
            set
            {
                // Ordinal and case-sensitive: "FV" over "fv" counts as a change and raises the
                // event; null over null does not.
                if (string.Equals(_tekst, value, StringComparison.Ordinal))
                    return;

                _tekst = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tekst)));
            }
        }

        public TypDokumentuRealizujacegoSubiektGt Typ
        {
            get => _typ;
            set
            {
                if (_typ == value)
                    return;

                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local once keeps the null check and the invocation on the
            // same delegate.
            var eventCopy = PropertyChanged;

            eventCopy?.Invoke(this, eventArgs);
        }
    }
}

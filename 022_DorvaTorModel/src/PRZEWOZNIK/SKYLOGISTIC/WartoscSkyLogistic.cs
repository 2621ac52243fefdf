/*
 * Holds an amount and its currency, and raises PropertyChanged only when a property's value
 * actually changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    [Serializable]
    public class WartoscSkyLogistic : INotifyPropertyChanged
    {
        private string _waluta;
        public string Waluta
        {
            get => _waluta;
            set
            {
                // The comparison is ordinal, so a change of letter case alone counts as a change
                // and notifies.
                if (string.Equals(_waluta, value, StringComparison.Ordinal))
                    return;

                _waluta = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waluta)));
            }
        }

        private decimal _kwota;
        public decimal Kwota
        {
            get => _kwota;
            set
            {
                // Decimal equality ignores scale, so assigning 1.00 over 1.0 stores nothing and
                // raises no notification.
                if (Equals(_kwota, value))
                    return;

                _kwota = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kwota)));
            }
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers are not
        /// saved with the value.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }    
    }
}

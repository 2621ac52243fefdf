/*
 * Holds a code and a location string, and raises PropertyChanged only when a setter actually
 * changes a stored value. The event is left out of serialization, so copies carry the data but
 * none of the subscribers.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable]
    public class IncotermsDsv : INotifyPropertyChanged
    {
        #region Fields
        private TypIncotermDsvEnum _kod;
        private string _lokacja;
        #endregion
        #region Properties
        public TypIncotermDsvEnum Kod
        {
            get => _kod;
            set
            {
                if (_kod == value) return;
                _kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }
        public string Lokacja
        {
            get => _lokacja;
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" still
                // notifies, while setting null over null returns early.
                if (String.Equals(_lokacja, value, StringComparison.Ordinal)) return;
                _lokacja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Lokacja)));
            }
        }

        #endregion
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

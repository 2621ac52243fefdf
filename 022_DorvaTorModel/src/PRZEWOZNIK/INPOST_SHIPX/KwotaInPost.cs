/*
 * A serializable amount with its currency code, whose two properties raise PropertyChanged only
 * when their value changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class KwotaInPost : INotifyPropertyChanged
    {
        private decimal _kwota;
        private string _waluta;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public KwotaInPost()
        {
        }

        public decimal Kwota
        {
            get => _kwota;
            set
            {
                // Decimal Equals compares numeric value and ignores scale, so setting 1.00 while
                // 1.0 is stored returns here. No event is raised, and the stored value keeps its
                // old scale.
                if (Equals(_kwota, value))
                {
                    return;
                }
                _kwota = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Kwota"));
            }
        }

        public string Waluta
        {
            get => _waluta;
            set
            {
                // Codes compare ordinally, so "pln" replacing "PLN" counts as a change and raises
                // the event.
                if (String.Equals(_waluta, value, StringComparison.Ordinal))
                {
                    return;
                }
                _waluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Waluta"));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

/*
 * Holds a decimal amount and a currency string, raising PropertyChanged only on a real change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class KwotaWza : INotifyPropertyChanged
    {
        decimal wartosc;
        public decimal Wartosc
        {
            get { return wartosc; }
            // decimal.Equals compares numeric value regardless of scale, so setting 1.00m after
            // 1.0m returns early. No event is raised, and the stored value keeps the 1.0m scale.
            set { if (decimal.Equals(wartosc, value)) return; wartosc = value; OnPropertyChanged(ArgumentyZmianWza.Wartosc); }
        }

        string waluta;
        public string Waluta
        {
            get { return waluta; }
            set { if (string.Equals(waluta, value, System.StringComparison.Ordinal)) return; waluta = value; OnPropertyChanged(ArgumentyZmianWza.Waluta); }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}

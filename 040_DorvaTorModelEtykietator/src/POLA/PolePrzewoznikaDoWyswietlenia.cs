/*
 * Pairs a display name with one WartoscPolaPrzewoznika for showing a carrier field, raising
 * PropertyChanged when either is replaced.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.POLA
{
    public class PolePrzewoznikaDoWyswietlenia : INotifyPropertyChanged
    {
        public PolePrzewoznikaDoWyswietlenia()
        {
        }
        private string _nazwaPola;
        public string NazwaPola
        {
            get => _nazwaPola;
            set
            {
                // Ordinal comparison is case-sensitive and treats null and empty as different, so
                // changing null to empty still notifies.
                if (string.Equals(_nazwaPola, value, StringComparison.Ordinal)) return;
                _nazwaPola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaPola)));
            }
        }
        private WartoscPolaPrzewoznika _wartosc;
        public WartoscPolaPrzewoznika Wartosc
        {
            get => _wartosc;
            set
            {
                // WartoscPolaPrzewoznika does not override Equals, so only assigning a different
                // instance notifies; edits inside the same instance do not.
                if (Equals(_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        /// <summary>
        /// Returns the same text for every instance, whatever its name or value.
        /// </summary>
        public override string ToString() => @"Pole";
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

/*
 * Holds the cash-on-delivery for a JAS shipment: an amount plus the bank name and account number
 * it should go to. It is serializable, and each setter raises PropertyChanged only when the value
 * really changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Pobranie przesyłki JAS: kwota i rachunek, na który ma trafić.
    /// </summary>
    [Serializable]
    public class PobranieJas : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to 0; the setter stores zero or negative amounts unchanged.
        /// </summary>
        private decimal _kwota;
        private string _nazwaBanku;
        private string _numerKonta;

        public decimal Kwota
        {
            get => _kwota;
            set
            {
                if (_kwota == value) return;
                _kwota = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kwota)));
            }
        }

        public string NazwaBanku
        {
            get => _nazwaBanku;
            set
            {
                if (string.Equals(_nazwaBanku, value, StringComparison.Ordinal)) return;
                _nazwaBanku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaBanku)));
            }
        }

        public string NumerKonta
        {
            get => _numerKonta;
            set
            {
                // Ordinal and without normalization: the same account number written with extra
                // spaces counts as a change and is stored with the spaces.
                if (string.Equals(_numerKonta, value, StringComparison.Ordinal)) return;
                _numerKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKonta)));
            }
        }

        /// <summary>
        /// Field-targeted NonSerialized: subscribers are not serialized, so a deserialized object
        /// has none until listeners subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

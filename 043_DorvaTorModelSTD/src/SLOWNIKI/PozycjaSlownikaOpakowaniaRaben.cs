/*
 * Single packaging dictionary entry made of an active flag, code, description, three dimensions
 * and a number of pallet places, all as notifying properties. Each setter compares the old and new
 * value and raises PropertyChanged only on a change. SlownikOpakowanRaben keeps a list of these
 * entries and looks only at the ones with CzyAktywny set.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class PozycjaSlownikaOpakowaniaRaben : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Defaults to false, so a newly created entry is invisible to SlownikOpakowanRaben lookups
        /// until it is switched on.
        /// </summary>
        private bool _czyAktywny;
        private string _kod;
        private string _opis;
        private decimal _dlugosc;
        private decimal _szerokosc;
        private decimal _wysokosc;
        private decimal _miejscPaletowych;

        #endregion

        #region Public Properties

        public bool CzyAktywny
        {
            get => _czyAktywny;
            set
            {
                if (_czyAktywny == value) return;
                _czyAktywny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyAktywny)));
            }
        }

        public string Kod
        {
            get => _kod;
            set
            {
                // Ordinal comparison keeps codes case-sensitive, consistent with the == lookups in
                // SlownikOpakowanRaben.
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public decimal Dlugosc
        {
            get => _dlugosc;
            set
            {
                // Object.Equals on boxed decimals compares numeric value and ignores scale.
                // Setting 1.00 when the field holds 1.0 raises no event, and the stored value
                // stays 1.0.
                if (Equals(_dlugosc, value)) return;
                _dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public decimal Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (Equals(_szerokosc, value)) return;
                _szerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public decimal Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (Equals(_wysokosc, value)) return;
                _wysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        /// <summary>
        /// This is a decimal, so fractional counts such as 0.5 are held. No range is enforced, so
        /// zero or negative values are accepted.
        /// </summary>
        public decimal MiejscPaletowych
        {
            get => _miejscPaletowych;
            set
            {
                if (Equals(_miejscPaletowych, value)) return;
                _miejscPaletowych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejscPaletowych)));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Kod "EUR" with Opis "Paleta" gives "EUR - Paleta". A null part prints as empty.
        /// </summary>
        public override string ToString()
        {
            return $"{Kod} - {Opis}";
        }

        #region Implementation of INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion

        #endregion
    }
}

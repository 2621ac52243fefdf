/*
 * Holds one Polkurier parcel line as a bindable object. Each setter stores its value and raises
 * PropertyChanged only when the new value differs from the stored one, so assigning the same value
 * again stays silent. Handlers are kept out of serialization, so a deserialized instance starts
 * with no subscribers, and OnPropertyChanged copes with that through its null-conditional call.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Paczka przesyłki Polkurier; Liczba mówi, ile jednakowych paczek opisuje ta pozycja.
    /// </summary>
    [Serializable]
    public class PaczkaPolkurier : INotifyPropertyChanged
    {
        private int _id;
        private int _idListu;
        private decimal _waga;
        private int _dlugosc;
        private int _szerokosc;
        private int _wysokosc;
        private TypPaczkiPolkurier _typ;
        /// <summary>
        /// The setter stores and announces any count without a range check, so zero or a negative
        /// number passes through unchanged.
        /// </summary>
        private int _liczba;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public int IdListu
        {
            get => _idListu;
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        public decimal Waga
        {
            get => _waga;
            set
            {
                // Decimal equality ignores scale, so after Waga = 1.0m, assigning 1.00m compares
                // equal: no event fires, and the stored value keeps the scale of 1.0.
                if (_waga == value) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public int Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (_dlugosc == value) return;
                _dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public int Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public int Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public TypPaczkiPolkurier Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public int Liczba
        {
            get => _liczba;
            set
            {
                if (_liczba == value) return;
                _liczba = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
            }
        }

        /// <summary>
        /// The attribute applies to the compiler-generated delegate field, so subscribers such as
        /// bound views are not written out with the object and need not be serializable themselves.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after assigning its field, so handlers already read the new
        /// value. The ?. operator reads the delegate once, so a subscriber removed in between
        /// cannot cause a call on null.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

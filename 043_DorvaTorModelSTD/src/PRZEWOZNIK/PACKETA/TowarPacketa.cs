/*
 * Holds one goods line of a customs declaration as plain values with change notification for an
 * editor. Every setter first compares the new value with the stored one: text compares ordinally,
 * and numbers, dates and flags compare with ==. Only a real change is stored and reported by the
 * nameof-named PropertyChanged event. No value is validated, converted or derived from another, so
 * each property must be set on its own.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Pozycja towarowa przesyłki Packeta do zgłoszenia celnego.
    /// </summary>
    [Serializable]
    public class TowarPacketa : INotifyPropertyChanged
    {
        private string _krajPochodzenia;
        private string _waluta;
        private string _kodProduktu;
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until it is set. Assigning MinValue
        /// to a new instance therefore raises nothing.
        /// </summary>
        private DateTime _dataFaktury;
        private string _numerFaktury;
        private bool _czyKsiazkaLubJedzenie;
        private bool _czyZwiazekLotny;
        private string _ean;
        private string _nazwa;
        private string _nazwaEn;
        /// <summary>
        /// The unit count has no range check, so zero and negative numbers are stored as given.
        /// </summary>
        private int _liczba;
        /// <summary>
        /// Nothing here converts between the two amounts, so the caller must set Wartosc and
        /// WartoscEUR separately. Changing one does not update the other.
        /// </summary>
        private decimal _wartosc;
        private decimal _wartoscEUR;
        private decimal _waga;

        public string KrajPochodzenia
        {
            get => _krajPochodzenia;
            set
            {
                // The comparison is ordinal: "PL" and "pl" differ, and null versus an empty string
                // also counts as a change and notifies.
                if (string.Equals(_krajPochodzenia, value, StringComparison.Ordinal)) return;
                _krajPochodzenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KrajPochodzenia)));
            }
        }

        public string Waluta
        {
            get => _waluta;
            set
            {
                if (string.Equals(_waluta, value, StringComparison.Ordinal)) return;
                _waluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waluta)));
            }
        }

        public string KodProduktu
        {
            get => _kodProduktu;
            set
            {
                if (string.Equals(_kodProduktu, value, StringComparison.Ordinal)) return;
                _kodProduktu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodProduktu)));
            }
        }

        public DateTime DataFaktury
        {
            get => _dataFaktury;
            set
            {
                // DateTime equality compares ticks only. The same instant with a different Kind is
                // treated as unchanged, and the stored Kind stays as it was.
                if (_dataFaktury == value) return;
                _dataFaktury = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataFaktury)));
            }
        }

        public string NumerFaktury
        {
            get => _numerFaktury;
            set
            {
                if (string.Equals(_numerFaktury, value, StringComparison.Ordinal)) return;
                _numerFaktury = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerFaktury)));
            }
        }

        public bool CzyKsiazkaLubJedzenie
        {
            get => _czyKsiazkaLubJedzenie;
            set
            {
                if (_czyKsiazkaLubJedzenie == value) return;
                _czyKsiazkaLubJedzenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyKsiazkaLubJedzenie)));
            }
        }

        public bool CzyZwiazekLotny
        {
            get => _czyZwiazekLotny;
            set
            {
                if (_czyZwiazekLotny == value) return;
                _czyZwiazekLotny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZwiazekLotny)));
            }
        }

        public string Ean
        {
            get => _ean;
            set
            {
                if (string.Equals(_ean, value, StringComparison.Ordinal)) return;
                _ean = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ean)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string NazwaEn
        {
            get => _nazwaEn;
            set
            {
                if (string.Equals(_nazwaEn, value, StringComparison.Ordinal)) return;
                _nazwaEn = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaEn)));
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

        public decimal Wartosc
        {
            get => _wartosc;
            set
            {
                // Decimal equality ignores scale. Setting 12.50m after 12.5m returns early and
                // keeps 12.5m, so later readers see the scale of the first value set.
                if (_wartosc == value) return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        public decimal WartoscEUR
        {
            get => _wartoscEUR;
            set
            {
                if (_wartoscEUR == value) return;
                _wartoscEUR = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscEUR)));
            }
        }

        public decimal Waga
        {
            get => _waga;
            set
            {
                if (_waga == value) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        /// <summary>
        /// The delegate field behind the event is excluded from binary serialization, so
        /// subscribers are not stored with the goods line.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

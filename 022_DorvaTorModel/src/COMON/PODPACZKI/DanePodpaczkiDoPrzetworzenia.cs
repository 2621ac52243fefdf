/*
 * Holds the minimal description of one sub-package read from a user's definition string: its kind,
 * how many identical pieces there are, the weight of one piece, three dimensions and a
 * non-standard flag. ParserJezykaPodpaczek fills one new instance for each separated entry. Every
 * setter stores the value and raises PropertyChanged only when the value really differs, so bound
 * views refresh only on real changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON.PODPACZKI
{
    /// <summary>
    /// Obiekt przechowujący podstawowy zakres cech pozwalających stworzyć podpaczkę. W przypadku 
    /// wyliczania na ich podstawie cen dostawy, nazwy zdefiniowanej podpaczki i wyboru standardowych 
    /// podpaczek na trasie to jest zestaw danych minimalny jaki jest wymagany.
    /// </summary>
    [Serializable]
    public class DanePodpaczkiDoPrzetworzenia : INotifyPropertyChanged
    {
        /// <summary>
        /// The delegate behind the event is left out of binary serialization, so listeners such as
        /// UI bindings are not written out with the data, and a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public DanePodpaczkiDoPrzetworzenia()
        {
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local first means the null check and the call use the same
            // delegate, even if a listener unsubscribes in between on another thread.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private string _rodzaj;
        public string Rodzaj
        {
            get => _rodzaj;
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal, so assigning
                // null over null raises no event.
                if (!string.Equals(_rodzaj, value))
                {
                    _rodzaj = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Rodzaj);
                }
            }
        }

        private int _liczba;
        public int Liczba
        {
            get => _liczba;
            set
            {
                if (_liczba != value)
                {
                    _liczba = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Liczba);
                }
            }
        }

        private decimal _wagaPojedynczej;
        public decimal WagaPojedynczej
        {
            get => _wagaPojedynczej;
            set
            {
                // decimal.Equals compares numeric value and not scale, so replacing 0.5 with 0.50
                // counts as no change and raises no event.
                if (!decimal.Equals(_wagaPojedynczej, value))
                {
                    _wagaPojedynczej = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.WagaPojedynczej);
                }
            }
        }

        /// <summary>
        /// The parser leaves dimensions at 0 when it finds no value for them, so 0 here can mean
        /// either not given or an explicit zero.
        /// </summary>
        private decimal _dlugosc;
        public decimal Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (!decimal.Equals(_dlugosc, value))
                {
                    _dlugosc = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Dlugosc);
                }
            }
        }

        private decimal _szerokosc;
        public decimal Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (!decimal.Equals(_szerokosc, value))
                {
                    _szerokosc = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Szerokosc);
                }
            }
        }

        private decimal _wysokosc;
        public decimal Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (!decimal.Equals(_wysokosc, value))
                {
                    _wysokosc = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Wysokosc);
                }
            }
        }

        private bool _czyNiestandard;
        public bool CzyNiestandard
        {
            get => _czyNiestandard;
            set
            {
                if (_czyNiestandard != value)
                {
                    _czyNiestandard = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.CzyNiestandard);
                }
            }
        }
    }
}

/*
 * Adds a fixed decimal Liczba to a decimal attribute value, as one step in a chain of attribute
 * operations. The constructor marks it as taking and producing a real-number attribute, which is
 * the kind the generator filters on. GetNazwa shows the configured number for display.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtrybucieDodajRzeczywista : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        private decimal _liczba;

        public OperacjaNaAtrybucieDodajRzeczywista()
        {
            Rodzaj = RodzajOperacji.DodajLiczbeRzeczywista;
            OperacjaZ = RodzajAtrybutu.LiczbaRzeczywista;
            OperacjaDo = RodzajAtrybutu.LiczbaRzeczywista;
            NazwaOperacji = "Dodaj liczbę rzeczywistą";
        }

        public decimal Liczba
        {
            get { return _liczba; }
            set
            {
                if (decimal.Equals(_liczba, value)) return;
                _liczba = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
            }
        }

        public override string GetNazwa()
        {
            return $"Dodaj: {Liczba}";
        }

        public override object Wykonaj(object wartosc)
        {
            // A missing value is treated as zero, so the result is just Liczba.
            if (wartosc == null)
            {
                return Liczba;
            }

            // The check is on the exact runtime type, so a boxed int or double is rejected rather
            // than converted. Example: 2.5m with Liczba 1.25 gives 3.75m.
            if (wartosc.GetType() != typeof(decimal))
            {
                throw new InvalidOperationException($"Nie można dodać liczby rzeczywistej do wartości '{wartosc}' typu {wartosc.GetType()}");
            }

            return ((decimal) wartosc) + Liczba;
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

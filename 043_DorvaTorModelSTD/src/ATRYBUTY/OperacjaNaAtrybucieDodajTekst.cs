/*
 * Appends a configured suffix Tekst to a string attribute value, as a text-to-text step in an
 * attribute operation chain. GetNazwa shows the suffix for display.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtrybucieDodajTekst : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        private string _tekst;

        public OperacjaNaAtrybucieDodajTekst()
        {
            Rodzaj = RodzajOperacji.DodajTekst;
            OperacjaZ = RodzajAtrybutu.Tekst;
            OperacjaDo = RodzajAtrybutu.Tekst;
            NazwaOperacji = "Dodaj tekst";
        }

        public string Tekst
        {
            get { return _tekst; }
            set
            {
                if (string.Equals(_tekst, value, StringComparison.Ordinal)) return;
                _tekst = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tekst)));
            }
        }

        public override string GetNazwa()
        {
            return "Dodaj: " + Tekst;
        }

        public override object Wykonaj(object wartosc)
        {
            // A null value yields Tekst itself, which is also null if it was never set.
            if (wartosc == null)
            {
                return Tekst;
            }

            // Only an exact string passes; numbers and other types throw instead of being turned
            // into text.
            if (wartosc.GetType() != typeof(string))
            {
                throw new InvalidOperationException($"Nie można dodać tekstu do wartości '{wartosc}' typu {wartosc.GetType()}");
            }

            // Example: "abc" with Tekst "de" gives "abcde". A null Tekst concatenates as empty,
            // giving "abc".
            return wartosc.ToString() + Tekst;
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

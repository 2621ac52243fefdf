/*
 * Replaces a string attribute value with the first substring matching the pattern in Wyrazenie, or
 * with an empty string when nothing matches. It is a text-to-text step used in attribute operation
 * chains. GetNazwa shows the pattern for display.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtrybucieRegex : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        private string _wyrazenie;

        public OperacjaNaAtrybucieRegex()
        {
            Rodzaj = RodzajOperacji.Regex;
            OperacjaZ = RodzajAtrybutu.Tekst;
            OperacjaDo = RodzajAtrybutu.Tekst;
            NazwaOperacji = "Regex";
        }

        public string Wyrazenie
        {
            get { return _wyrazenie; }
            set
            {
                if (string.Equals(_wyrazenie, value, StringComparison.Ordinal)) return;
                _wyrazenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wyrazenie)));
            }
        }

        public override string GetNazwa()
        {
            return "Regex: " + Wyrazenie;
        }

        public override object Wykonaj(object wartosc)
        {
            // Null becomes an empty string, so a following text step receives a string rather than
            // null.
            if (wartosc == null)
            {
                return string.Empty;
            }

            // The type check comes before the pattern check, so a non-string input reports a type
            // error even when Wyrazenie is also blank.
            if (wartosc.GetType() != typeof(string))
            {
                throw new InvalidOperationException($"Operację {NazwaOperacji} można stosować tylko na tekście");
            }
            var tekstWartosci = wartosc.ToString();
            if (string.IsNullOrWhiteSpace(Wyrazenie))
            {
                throw new InvalidOperationException($"Wyrażenie w operacji {NazwaOperacji} nie może być puste");
            }
            // Only the first match is used. Example: "ab12cd34" with pattern "\d+" gives "12". An
            // invalid pattern makes Regex throw ArgumentException here.
            var match = Regex.Match(tekstWartosci, Wyrazenie);
            if (match.Success)
            {
                return match.Value;
            }

            return string.Empty;
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

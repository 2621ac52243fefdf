/*
 * Removes every occurrence of a configured Tekst from a string attribute value, as a text-to-text
 * step in an attribute operation chain. GetNazwa shows the removed text for display.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtrybucieUsunTekst : OperacjaNaAtrybucieBase,INotifyPropertyChanged
    {
        private string _tekst;

        public OperacjaNaAtrybucieUsunTekst()
        {
            Rodzaj = RodzajOperacji.UsunTekst;
            OperacjaZ = RodzajAtrybutu.Tekst;
            OperacjaDo = RodzajAtrybutu.Tekst;
            NazwaOperacji = "Usuń tekst";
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
            return "Usuń: " + Tekst;
        }

        public override object Wykonaj(object wartosc)
        {
            // Null becomes an empty string instead of passing null on.
            if (wartosc == null)
            {
                return string.Empty;
            }

            if (wartosc.GetType() != typeof(string))
            {
                throw new InvalidOperationException($"Operację {NazwaOperacji} można stosować tylko na tekście. Obecna wartość ma typ: {wartosc.GetType()}");
            }

            // This check runs before the empty-input check below, so even an empty value throws
            // when no Tekst is configured.
            if (string.IsNullOrEmpty(Tekst))
            {
                throw new InvalidOperationException($"Operacja {NazwaOperacji} musi mieć zdefiniowany tekst do usunięcia");
            }

            var tekst = wartosc.ToString();
            if (string.IsNullOrEmpty(tekst))
            {
                return string.Empty;
            }

            // Contains and Replace both compare ordinally and are case-sensitive. Example: "a-b-c"
            // with Tekst "-" gives "abc".
            if (tekst.Contains(Tekst))
            {
                return tekst.Replace(Tekst, "");
            }

            // When Tekst does not occur, the original object is returned unchanged.
            return wartosc;
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

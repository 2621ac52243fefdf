/*
 * Parses a string attribute value into a decimal and throws when parsing fails, so text attributes
 * can feed real-number steps such as adding or rounding. GetNazwa returns only the fixed operation
 * name.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtryucieRzutujNaLiczbeRzeczywista : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        public OperacjaNaAtryucieRzutujNaLiczbeRzeczywista()
        {
            Rodzaj = RodzajOperacji.RzutujNaRzeczywistaZTekst;
            OperacjaZ = RodzajAtrybutu.Tekst;
            OperacjaDo = RodzajAtrybutu.LiczbaRzeczywista;
            NazwaOperacji = "Rzutuj tekst na l. rzeczywistą";
        }


        public override string GetNazwa()
        {
            return NazwaOperacji;
        }

        public override object Wykonaj(object wartosc)
        {
            // Null input is not handled and throws NullReferenceException on GetType.
            if (wartosc.GetType() != typeof(string))
            {
                throw new InvalidOperationException($"Wartosć {wartosc} ma inny typ {wartosc.GetType()} niż oczekiwany 'string' w operacji {NazwaOperacji} ({Rodzaj})");
            }

            // Parsing follows the current culture, so the decimal separator it accepts depends on
            // the machine's settings. Text that fails to parse raises the error below.
            if (decimal.TryParse(wartosc as string, out var liczba))
            {
                return liczba;
            }

            throw new InvalidOperationException($"Wartość '{wartosc}' nie da się zrzutować na liczbę rzeczywistą");
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

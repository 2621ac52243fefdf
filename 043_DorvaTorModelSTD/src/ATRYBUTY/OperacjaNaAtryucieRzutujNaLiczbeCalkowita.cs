/*
 * Parses a string attribute value into an int and throws when the text is not a whole number, so a
 * text attribute can feed integer steps. GetNazwa returns only the fixed operation name.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtryucieRzutujNaLiczbeCalkowita : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        public OperacjaNaAtryucieRzutujNaLiczbeCalkowita()
        {
            Rodzaj = RodzajOperacji.RzutujNaCalkowitaZTekst;
            OperacjaZ = RodzajAtrybutu.Tekst;
            OperacjaDo = RodzajAtrybutu.LiczbaCalkowita;
            NazwaOperacji = "Rzutuj tekst na l. całkowitą";
        }


        public override string GetNazwa()
        {
            return NazwaOperacji;
        }

        public override object Wykonaj(object wartosc)
        {
            // Unlike the text operations, this one does not handle null: GetType on null throws
            // NullReferenceException.
            if (wartosc.GetType() != typeof(string))
            {
                throw new InvalidOperationException($"Wartosć {wartosc} ma inny typ {wartosc.GetType()} niż oczekiwany 'string' w operacji {NazwaOperacji} ({Rodzaj})");
            }
            
            // int.TryParse uses the current culture and allows surrounding whitespace and a
            // leading sign, so " -42 " gives -42. "12.5", or a value beyond int range, fails and
            // throws below.
            if (int.TryParse(wartosc as string, out var liczba))
            {
                return liczba;
            }

            throw new InvalidOperationException($"Wartość '{wartosc}' nie da się zrzutować na liczbę całkowitą");
        }


        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

/*
 * Rounds a decimal attribute value to a whole number while keeping it a decimal, as a real-to-real
 * step in an attribute operation chain.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtryucieZaokraglij : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        public OperacjaNaAtryucieZaokraglij()
        {
            Rodzaj = RodzajOperacji.ZaokraglijRzeczywista;
            OperacjaZ = RodzajAtrybutu.LiczbaRzeczywista;
            OperacjaDo = RodzajAtrybutu.LiczbaRzeczywista;
            NazwaOperacji = "Zaokrąglij";
        }


        public override string GetNazwa()
        {
            return NazwaOperacji;
        }

        public override object Wykonaj(object wartosc)
        {
            // Only an exact decimal passes; null throws NullReferenceException on GetType.
            if (wartosc.GetType() != typeof(decimal))
            {
                throw new InvalidOperationException($"Wartosć {wartosc} ma inny typ {wartosc.GetType()} niż oczekiwany 'decimal' w operacji {NazwaOperacji} ({Rodzaj})");
            }
            // Math.Round(decimal) rounds midpoints to the nearest even number: 2.5 gives 2, 3.5
            // gives 4, and 2.6 gives 3.
            return Math.Round((decimal)wartosc);
        }


        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

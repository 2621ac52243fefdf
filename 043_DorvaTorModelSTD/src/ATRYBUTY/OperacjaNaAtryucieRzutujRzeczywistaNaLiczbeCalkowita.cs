/*
 * Turns a decimal attribute value into an integer attribute value by passing it to
 * ZaokraglanieStd.WGoreDoCalkowitej and returning what that returns. GetNazwa returns only the
 * fixed operation name.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtryucieRzutujRzeczywistaNaLiczbeCalkowita : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        public OperacjaNaAtryucieRzutujRzeczywistaNaLiczbeCalkowita()
        {
            Rodzaj = RodzajOperacji.RzutujNaCalkowitaZRzeczywista;
            OperacjaZ = RodzajAtrybutu.LiczbaRzeczywista;
            OperacjaDo = RodzajAtrybutu.LiczbaCalkowita;
            NazwaOperacji = "Rzutuj l. rzeczywistą na l. całkowitą";
        }


        public override string GetNazwa()
        {
            return NazwaOperacji;
        }

        public override object Wykonaj(object wartosc)
        {
            // Only an exact decimal is accepted. A boxed int, such as the output of the
            // text-to-integer cast, throws here, and null throws NullReferenceException on
            // GetType.
            if (wartosc.GetType() != typeof(decimal))
            {
                throw new InvalidOperationException($"Wartosć {wartosc} ma inny typ {wartosc.GetType()} niż oczekiwany 'decimal' w operacji {NazwaOperacji} ({Rodzaj})");
            }
            return ZaokraglanieStd.WGoreDoCalkowitej((decimal) wartosc);
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}

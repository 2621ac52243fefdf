/*
 * Floor operation for real-number attributes. The constructor marks the inherited operation with
 * its kind, real-number input and output types and display name. Wykonaj accepts only a boxed
 * decimal and returns its floor; a null value fails at GetType.
 */
using System;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
  [Serializable]
  public class  OperacjaNaAtryucieZaokraglijWDol : OperacjaNaAtrybucieBase, INotifyPropertyChanged
  {
    public OperacjaNaAtryucieZaokraglijWDol() : base()
    {
      this.Rodzaj = RodzajOperacji.ZaokraglijRzeczywistaWDol;
      this.OperacjaZ = RodzajAtrybutu.LiczbaRzeczywista;
      this.OperacjaDo = RodzajAtrybutu.LiczbaRzeczywista;
      this.NazwaOperacji = "Zaokrąglij w dół";
    }

    public override string GetNazwa()
    {
      return NazwaOperacji;
    }

    public override object Wykonaj(object wartosc)
    {
      var rodzajWartosci = wartosc.GetType();
      // An exact type match is required, so a boxed int or double is rejected rather than
      // converted.
      if (rodzajWartosci != typeof(decimal))
      {
        throw new InvalidOperationException($"Wartosć {wartosc} ma inny typ {rodzajWartosci} niż oczekiwany 'decimal' w operacji {this.NazwaOperacji} ({this.Rodzaj})");
      }
      // Floor rounds toward negative infinity: 2.7 gives 2 and -2.3 gives -3, and the result stays
      // decimal.
      return System.Math.Floor((decimal)wartosc);    
    }

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      this.PropertyChanged?.Invoke(this, eventArgs);
    }

  }
}

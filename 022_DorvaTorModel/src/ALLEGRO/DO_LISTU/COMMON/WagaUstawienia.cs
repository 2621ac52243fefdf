/*
 * Serializable, bindable weight settings made of a fixed-weight flag and its value. Each setter
 * raises PropertyChanged only on a real change, and WagaService reads these settings to choose a
 * weight.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Newtonsoft.Json;

using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
  [Serializable]
  public class WagaUstawienia: INotifyPropertyChanged
  {
    private bool _stala;
    public  bool Stala
    {
      get { return _stala; }
      set
      {
        if (_stala == value) return;
        _stala = value;
        OnPropertyChanged(PropertyChangedArgsCache.Stala);
      }
    }
    private decimal _stalaWaga;
    public  decimal StalaWaga
    {
      get { return _stalaWaga; }
      set
      {
        // Decimal equality is by value, so setting 2.00m over 2.0m raises no event.
        if (Equals(_stalaWaga, value)) return;
        _stalaWaga = value;
        OnPropertyChanged(PropertyChangedArgsCache.StalaWaga);
      }
    }

    public WagaUstawienia()
    {
    }

    public override string ToString()
    {
      // With Stala true and StalaWaga 1.5 this gives "Stała: 1.5 kg". Otherwise it gives "Brak"
      // whatever StalaWaga holds.
      if (Stala) return $"Stała: {StalaWaga} kg";
      return "Brak";
    }

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}

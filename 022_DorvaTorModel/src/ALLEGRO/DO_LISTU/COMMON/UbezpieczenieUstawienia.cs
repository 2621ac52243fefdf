/*
 * Serializable, bindable insurance settings: take the amount from the transaction, use a fixed
 * amount, and the ZwiekszajDoPobrania flag. Every setter ignores an unchanged value and otherwise
 * raises PropertyChanged. ToString summarises the settings, and ZTransakcji takes precedence over
 * Stale.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
  [Serializable]
  public class UbezpieczenieUstawienia: INotifyPropertyChanged
  {
    private bool _ztransakcji;
    public bool ZTransakcji
    {
      get { return _ztransakcji; }
      set
      {
        if (_ztransakcji == value) return;
        _ztransakcji = value;
        OnPropertyChanged(PropertyChangedArgsCache.ZTransakcji);
      }
    }

    private bool _stale;
    public bool Stale
    {
      get { return _stale; }
      set
      {
        if (_stale == value) return;
        _stale = value; 
        OnPropertyChanged(PropertyChangedArgsCache.Stale);
      }
    }

    private decimal _staleKwota;
    public decimal StaleKwota
    {
      get { return _staleKwota; }
      set
      {
        // Decimal equality compares values, so setting 1.00m over 1.0m counts as no change and
        // raises no event.
        if (Equals(_staleKwota, value)) return;
        _staleKwota = value; 
        OnPropertyChanged(PropertyChangedArgsCache.StaleKwota);
      }
    }

    private bool _zwiekszajDoPobrania;
    public bool ZwiekszajDoPobrania
    {
      get { return _zwiekszajDoPobrania; }
      set
      {
        if (_zwiekszajDoPobrania == value) return;
        _zwiekszajDoPobrania = value; 
        OnPropertyChanged(PropertyChangedArgsCache.ZwiekszajDoPobrania);
      }
    }

    public UbezpieczenieUstawienia()
    {
      // New settings start in fixed-amount mode with StaleKwota 0 until it is set.
      Stale = true;
    }

    public override string ToString()
    {
      // With both flags true this yields "Z transakcji". With only Stale true and StaleKwota 12.50
      // it yields "Stałe: 12.50", formatted with the current culture.
      if (ZTransakcji) return "Z transakcji";
      if (Stale) return $"Stałe: {StaleKwota}";
      return "Brak";
    }

    /// <summary>
    /// The NonSerialized field keeps subscribers out of binary serialization of this serializable
    /// class.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}

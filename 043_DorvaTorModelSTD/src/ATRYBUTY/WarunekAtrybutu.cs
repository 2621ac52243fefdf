/*
 * A serializable, change-notifying condition on an attribute: a comparison kind
 * (RodzajPorownania), a sign (Znak) and the compared value held as a string. MozliweZnaki derives
 * the signs that fit the current kind. GetBledy checks the sign and value against that kind, and
 * UstawSposobPorownania sets the kind from an attribute type. SprawdzenieWarunkuService evaluates
 * the condition by parsing Wartosc with the same TryParse overloads used here, so a condition with
 * no errors also parses there.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
  [Serializable]
  public class WarunekAtrybutu : System.ComponentModel.INotifyPropertyChanged
  {
    private ZnakPorownaniaAtrybutu _Znak;
    public ZnakPorownaniaAtrybutu Znak
    {
      get
      {
        return this._Znak;
      }
      set
      {
        if (this._Znak == value)
        {
          return;
        }
        this._Znak = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WarunekAtrybutu.Znak)));
      }
    }

    

    private RodzajPorownaniaAtrybutu _RodzajPorownania;
    public RodzajPorownaniaAtrybutu RodzajPorownania
    {
      get
      {
        return this._RodzajPorownania;
      }
      set
      {
        if (this._RodzajPorownania == value)
        {
          return;
        }
        this._RodzajPorownania = value;
        // Changing the kind changes the allowed sign list, so bound consumers are told to re-read
        // MozliweZnaki. The current Znak is kept even when it is no longer allowed, and GetBledy
        // then reports it.
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WarunekAtrybutu.MozliweZnaki)));
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WarunekAtrybutu.RodzajPorownania)));
      }
    }

    private string _Wartosc;
    public string Wartosc
    {
      get
      {
        return this._Wartosc;
      }
      set
      {
        if (string.Equals(this._Wartosc, value, StringComparison.Ordinal))
        {
          return;
        }
        this._Wartosc = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WarunekAtrybutu.Wartosc)));
      }
    }


    /// <summary>
    /// Returns an empty list when the condition is valid. Otherwise it returns up to two messages
    /// in order: the sign is not allowed, then the value does not parse. An unhandled
    /// RodzajPorownania throws instead of being reported.
    /// </summary>
    public List<string> GetBledy()
    {
      var wynik = new List<string>();
      if (!this.MozliweZnaki.Contains(this.Znak))
      {
        wynik.Add($"Znak {this.Znak} nie jest dostępny dla rodzaju porónania: {this.RodzajPorownania}");
      }
      if (!this.CzyWartoscPoprawna())
      {
        wynik.Add($"Wartość '{this.Wartosc}' nie jest poprawna dla porównania: {this.RodzajPorownania}");

      }

      return wynik;
    }

    private bool CzyWartoscPoprawna()
    {
      switch (this.RodzajPorownania)
      {
        case RodzajPorownaniaAtrybutu.Tekstowe:
          // Any text, including null, is acceptable for a text comparison.
          return true;
        case RodzajPorownaniaAtrybutu.LiczbyCalkowite:
          int val;
          // A null value or "3.5" fails here, while "-4" passes.
          return int.TryParse(this.Wartosc, out val);
        case RodzajPorownaniaAtrybutu.LiczbyRzeczywiste:
          decimal valDec;
          return decimal.TryParse(this.Wartosc, out valDec);
        default:
          throw new Exception($"Brak mechanizmu sprawdzania poprawności wartości dla rodzaju porównania: {this.RodzajPorownania}");

      }
    }

    /// <summary>
    /// A new list is built on every read, so callers can change it without affecting the condition.
    /// Both numeric kinds share the same four signs; only text adds the containment and emptiness
    /// checks.
    /// </summary>
    public List<ZnakPorownaniaAtrybutu> MozliweZnaki
    {
      get
      {
        var wynik = new List<ZnakPorownaniaAtrybutu>();

        switch (this.RodzajPorownania)
        {
          case RodzajPorownaniaAtrybutu.Tekstowe:
            wynik = new List<ZnakPorownaniaAtrybutu>() {
                ZnakPorownaniaAtrybutu.RownaSie,
                ZnakPorownaniaAtrybutu.NieRownaSie,
                ZnakPorownaniaAtrybutu.Zawiera,
                ZnakPorownaniaAtrybutu.NieZawiera,
                ZnakPorownaniaAtrybutu.JestPuste,
                ZnakPorownaniaAtrybutu.NieJestPuste
            };
            break;
          case RodzajPorownaniaAtrybutu.LiczbyCalkowite:
          case RodzajPorownaniaAtrybutu.LiczbyRzeczywiste:
            wynik = new List<ZnakPorownaniaAtrybutu>() {
                ZnakPorownaniaAtrybutu.RownaSie,
                ZnakPorownaniaAtrybutu.NieRownaSie,
                ZnakPorownaniaAtrybutu.MniejszeNiz,
                ZnakPorownaniaAtrybutu.WiekszeNiz
            };
            break;
          default:
            throw new Exception($"Brak mechanizmu ustalenia dostępnych znaków dla rodzaju porónania: {this.RodzajPorownania}");

        }


        return wynik;
      }
    }


    public override string ToString()
    {
      return $"{this.Znak} '{this.Wartosc}' ({this.RodzajPorownania})";
    }

    /// <summary>
    /// Maps the attribute type to a comparison kind through the RodzajPorownania setter, so
    /// notifications fire only when the kind actually changes. Any other attribute type throws and
    /// leaves the kind unchanged.
    /// </summary>
    public void UstawSposobPorownania(RodzajAtrybutu oczekiwanyRodzajAtrybutu)
    {
      switch (oczekiwanyRodzajAtrybutu)
      {
        case RodzajAtrybutu.Tekst:
          this.RodzajPorownania = RodzajPorownaniaAtrybutu.Tekstowe;
          break;
        case RodzajAtrybutu.LiczbaCalkowita:
          this.RodzajPorownania = RodzajPorownaniaAtrybutu.LiczbyCalkowite;
          break;
        case RodzajAtrybutu.LiczbaRzeczywista:
          this.RodzajPorownania = RodzajPorownaniaAtrybutu.LiczbyRzeczywiste;
          break;

        default:
          throw new Exception($"Brak mechanizmu ustawienia rodzaju porónania  dla rodzaju atrybutu: {oczekiwanyRodzajAtrybutu}");
      }
    }

    public WarunekAtrybutu()
    {
    }

    [field: NonSerialized]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
      this.PropertyChanged?.Invoke(this, eventArgs);
    }
  }
}

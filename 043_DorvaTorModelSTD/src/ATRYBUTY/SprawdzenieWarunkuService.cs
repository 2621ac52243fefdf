/*
 * Evaluates a WarunekAtrybutu against an attribute value. CzySpelniony picks a text, decimal or
 * int comparison from RodzajPorownania, unboxes the value to that type, and hands off to a helper
 * that switches on Znak. The numeric helpers parse the condition's Wartosc string on each call and
 * throw if it does not parse. An unhandled kind or sign throws instead of returning false.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.Linq;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
  public class SprawdzenieWarunkuService
  {


    public bool CzySpelniony(WarunekAtrybutu warunek, object wartosc)
    {
      switch (warunek.RodzajPorownania)
      {
        case RodzajPorownaniaAtrybutu.Tekstowe:
          // These are direct unboxing casts, so the runtime type must match exactly: a boxed int
          // under LiczbyRzeczywiste throws InvalidCastException. Null passes only in the text
          // case.
          return CzySpelnioneTekstowe(warunek, (string)wartosc);

        case RodzajPorownaniaAtrybutu.LiczbyRzeczywiste:
          return CzySpelnioneRzeczywiste(warunek, (decimal)wartosc);

        case RodzajPorownaniaAtrybutu.LiczbyCalkowite:
          return CzySpelnioneCalkowite(warunek, (int)wartosc);

      }

      throw new InvalidOperationException($"Brak obsługi weryfikacji warunku or rodzaju: {warunek.RodzajPorownania}");


    }
    private bool CzySpelnioneTekstowe(WarunekAtrybutu warunek, string wartosc)
    {

      switch (warunek.Znak)
      {
        case ZnakPorownaniaAtrybutu.Zawiera:
          // Null on either side counts as empty. An empty condition value is contained in every
          // string, so Zawiera is then true and NieZawiera false.
          return (wartosc ?? string.Empty).Contains(warunek.Wartosc ?? string.Empty);
        case ZnakPorownaniaAtrybutu.NieZawiera:
          return !(wartosc ?? string.Empty).Contains(warunek.Wartosc ?? string.Empty);
        case ZnakPorownaniaAtrybutu.RownaSie:
          // Unlike the containment checks, null and "" are unequal here.
          return wartosc == warunek.Wartosc;
        case ZnakPorownaniaAtrybutu.NieRownaSie:
          return wartosc != warunek.Wartosc;
        case ZnakPorownaniaAtrybutu.JestPuste:
          return string.IsNullOrWhiteSpace(wartosc);
        case ZnakPorownaniaAtrybutu.NieJestPuste:
          return !string.IsNullOrWhiteSpace(wartosc);

      }

      throw new InvalidOperationException($"Brak obsługi weryfikacji tekstowej warunku o znaku: {warunek.Znak}");
    }
    private bool CzySpelnioneCalkowite(WarunekAtrybutu warunek, int wartosc)
    {

      int wartoscNaLiczbe = 0;
      // int.TryParse uses the current culture. For example, with "10" and MniejszeNiz, 7 satisfies
      // the condition and 10 does not.
      if (!int.TryParse(warunek.Wartosc, out wartoscNaLiczbe))
      {
        throw new System.Exception("Nie można skonwertować wartości wprowadzonej w warunku '" + warunek.Wartosc + "' na liczbę całkowitą");
      }

      switch (warunek.Znak)
      {
        case ZnakPorownaniaAtrybutu.RownaSie:
          return wartosc == wartoscNaLiczbe;
        case ZnakPorownaniaAtrybutu.NieRownaSie:
          return !(wartosc == wartoscNaLiczbe);
        case ZnakPorownaniaAtrybutu.MniejszeNiz:
          return wartosc < wartoscNaLiczbe;
        case ZnakPorownaniaAtrybutu.WiekszeNiz:
          return wartosc > wartoscNaLiczbe;

      }

      throw new InvalidOperationException($"Brak obsługi weryfikacji liczby całkowitej warunku o znaku: {warunek.Znak}");
    }
    private bool CzySpelnioneRzeczywiste(WarunekAtrybutu warunek, decimal wartosc)
    {

      decimal wartoscNaLiczbe = 0;
      // The parse is culture-dependent, so "2.5" can fail where the culture expects a comma as
      // decimal separator.
      if (!decimal.TryParse(warunek.Wartosc, out wartoscNaLiczbe))
      {
        throw new System.Exception("Nie można skonwertować wartości wprowadzonej w warunku '" + warunek.Wartosc + "' na liczbę rzeczywistą ");
      }

      switch (warunek.Znak)
      {
        case ZnakPorownaniaAtrybutu.RownaSie:
          return wartosc == wartoscNaLiczbe;
        case ZnakPorownaniaAtrybutu.NieRownaSie:
          return wartosc != wartoscNaLiczbe;
        case ZnakPorownaniaAtrybutu.MniejszeNiz:
          return wartosc < wartoscNaLiczbe;
        case ZnakPorownaniaAtrybutu.WiekszeNiz:
          return wartosc > wartoscNaLiczbe;
      }

      throw new InvalidOperationException($"Brak obsługi weryfikacji rzeczywistej warunku o znaku: {warunek.Znak}");

    }
  }
}

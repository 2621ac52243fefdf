/*
 * Maps a found Subiekt nexo contractor to a GLS DE address, choosing the name, building number and
 * contact person from the contractor's fields.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
  class WyszukanyKontrahentSubiektNexoDoAdresGlsDe
  {
    /// <summary>
    /// Metoda dokonuje konwersji typu WyszukanyKontrahentSubiektNexo ze zródla Subiekt nexo na model docelowy AdresGlsDe
    /// </summary>
    public static AdresGlsDe Konwertuj(WyszukanyKontrahentSubiektNexo wybrany)
    {
      var adres = new AdresGlsDe();

      // A company name takes priority. Without one, the name is the surname, followed by a space
      // and the first name when there is one. For example, surname "A" and first name "B" give "A
      // B".
      if (!string.IsNullOrWhiteSpace(wybrany.Nazwa))
      {
        adres.Nazwa1 = wybrany.Nazwa;
      }
      else
      {
        adres.Nazwa1 = wybrany.Nazwisko;
        if (!string.IsNullOrWhiteSpace(wybrany.Imie))
        {
          adres.Nazwa1 = adres.Nazwa1 + " " + wybrany.Imie;
        }
      }

      adres.Ulica1 = wybrany.Ulica;
      if (!string.IsNullOrWhiteSpace(wybrany.NumerDomu))
      {
        adres.Budynek1 = wybrany.NumerDomu;
      }
      // The unit number is appended after a slash to whatever `Budynek1` holds. For example, house
      // "12" and unit "3" give "12/3".
      if (!string.IsNullOrWhiteSpace(wybrany.NumerLokalu))
      {
        adres.Budynek1 = adres.Budynek1 + "/" + wybrany.NumerLokalu;
      }

      adres.KodPocztowy = wybrany.KodPocztowy;
      adres.Miasto = wybrany.Miejscowosc;
      adres.KodKraju = wybrany.KodPanstwa;
      // The contact person is always surname, a space, then the first name, with no check for
      // empty parts.
      adres.OsKontaktowa = wybrany.Nazwisko + " " + wybrany.Imie;
      adres.Telefon = wybrany.Telefon;
      adres.Email = wybrany.Email;

      return adres;
    }
  }
}

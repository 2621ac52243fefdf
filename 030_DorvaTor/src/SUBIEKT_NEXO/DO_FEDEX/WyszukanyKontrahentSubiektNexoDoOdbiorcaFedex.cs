/*
 * Copies a contractor found in Subiekt nexo into a new FedEx recipient record field by field:
 * name, country code, postcode, city, street, house and flat numbers, email, phone and first and
 * last name.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.SUBIEKT_NEXO.MODEL;


namespace DorvaTor.SUBIEKT_NEXO.DO_FEDEX
{
  internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaFedex
  {
    public static RekordOdbiorcyFedEx Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
    {
      RekordOdbiorcyFedEx rekordOdbiorcyFedEx = new RekordOdbiorcyFedEx();
      rekordOdbiorcyFedEx.Nazwa = kontrahent.Nazwa;
      rekordOdbiorcyFedEx.KodKraju = kontrahent.KodPanstwa;
      rekordOdbiorcyFedEx.KodPocztowy = kontrahent.KodPocztowy;
      rekordOdbiorcyFedEx.Miasto = kontrahent.Miejscowosc;
      rekordOdbiorcyFedEx.Ulica = kontrahent.Ulica;
      rekordOdbiorcyFedEx.NumerDomu = kontrahent.NumerDomu;
      rekordOdbiorcyFedEx.NumerLokalu = kontrahent.NumerLokalu;
      rekordOdbiorcyFedEx.Email = kontrahent.Email;
      rekordOdbiorcyFedEx.Telefon = kontrahent.Telefon;
      rekordOdbiorcyFedEx.Nazwisko = kontrahent.Nazwisko;
      rekordOdbiorcyFedEx.Imie = kontrahent.Imie;
      // These checks run after the copy, so they test the copied values: a null or empty house or
      // flat number becomes ".", while a value such as "12" is kept as is.
      if (string.IsNullOrEmpty(rekordOdbiorcyFedEx.NumerDomu))
        rekordOdbiorcyFedEx.NumerDomu = ".";
      if (string.IsNullOrEmpty(rekordOdbiorcyFedEx.NumerLokalu))
        rekordOdbiorcyFedEx.NumerLokalu = ".";
      return rekordOdbiorcyFedEx;
    }
  }
}

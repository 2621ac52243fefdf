/*
 * Maps a found Subiekt nexo contractor to a DSV party, always marked as the receiver.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
  class WyszukanyKontrahentSubiektNexoDoOdbiorcaDsv
  {
    /// <summary>
    /// Metoda dokonuje konwersji typu WyszukanyKontrahentSubiektNexo ze zródla Subiekt nexo na model docelowy PodmiotDsv
    /// </summary>
    public static PodmiotDsv Konwertuj(WyszukanyKontrahentSubiektNexo wybrany)
    {
      // `Nazwa` is copied directly, with no surname fallback as in the GLS DE mapping. The address
      // line joins street, house and unit through `StringUtils.GetUlicaZNumerem`. The contact
      // person is surname, a space, then the first name.
      return new PodmiotDsv()
      {
        Typ = TypPodmiotuDsvEnum.RECEIVER,
        Nazwa = wybrany.Nazwa,
        Adres1 = StringUtils.GetUlicaZNumerem(wybrany.Ulica, wybrany.NumerDomu, wybrany.NumerLokalu),
        KodPocztowy = wybrany.KodPocztowy,
        Miasto = wybrany.Miejscowosc,
        KodKraju = wybrany.KodPanstwa,
        OsobaKontaktowa = wybrany.Nazwisko + " " + wybrany.Imie,
        Telefon = wybrany.Telefon,
        Email = wybrany.Email
      };
    }
  }
}

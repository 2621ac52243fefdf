/*
 * Maps a contractor found in Subiekt nexo to a GLS CZ contractor, copying the name, country,
 * postcode, city and phone. The street and house number are joined into one Adres, and the flat
 * number is appended only when present.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.SUBIEKT_NEXO.MODEL;


namespace DorvaTor.SUBIEKT_NEXO.DO_GLSCZ
{
  internal class WyszukanyKontrahentSubiektNexoDoKontrahentGlsCz
  {
    public static KontrahentGlsCz Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
    {
      KontrahentGlsCz kontrahentGlsCz = new KontrahentGlsCz();
      kontrahentGlsCz.Nazwa = kontrahent.Nazwa;
      kontrahentGlsCz.Kraj = kontrahent.KodPanstwa;
      kontrahentGlsCz.KodPocztowy = kontrahent.KodPocztowy;
      kontrahentGlsCz.Miasto = kontrahent.Miejscowosc;
      // For example, "Lipowa" and "5" give "Lipowa 5", and a flat number "2" then makes "Lipowa 5
      // 2".
      kontrahentGlsCz.Adres = kontrahent.Ulica + " " + kontrahent.NumerDomu;
      if (!string.IsNullOrEmpty(kontrahent.NumerLokalu))
        kontrahentGlsCz.Adres = kontrahentGlsCz.Adres + " " + kontrahent.NumerLokalu;
      kontrahentGlsCz.Telefon = kontrahent.Telefon;
      return kontrahentGlsCz;
    }
  }
}

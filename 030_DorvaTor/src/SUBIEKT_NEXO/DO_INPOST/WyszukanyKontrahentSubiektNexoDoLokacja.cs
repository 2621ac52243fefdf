/*
 * Copies the address and contact fields of a found Subiekt nexo contractor into a new InPost
 * Lokacja, field by field. The state code becomes KodKraju and the town becomes Miasto. No values
 * are checked or changed on the way.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    class WyszukanyKontrahentSubiektNexoDoLokacja
    {
        public static ModelSTD.PRZEWOZNIK.INPOST.Lokacja Konwertuj(SUBIEKT_NEXO.MODEL.WyszukanyKontrahentSubiektNexo kontrahent)
        {
            ModelSTD.PRZEWOZNIK.INPOST.Lokacja nowy = new ModelSTD.PRZEWOZNIK.INPOST.Lokacja();
            nowy.Nazwa = kontrahent.Nazwa;
            nowy.KodKraju = kontrahent.KodPanstwa;
            nowy.KodPocztowy = kontrahent.KodPocztowy;
            nowy.Miasto = kontrahent.Miejscowosc;
            nowy.NazwaUlicy = kontrahent.Ulica;
            nowy.NumerDomu = kontrahent.NumerDomu;
            nowy.NumerLokalu = kontrahent.NumerLokalu;
            nowy.Email = kontrahent.Email;
            nowy.Telefon = kontrahent.Telefon;
            return nowy;
        }
    }

}

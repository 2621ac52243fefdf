/*
 * Copies a found Subiekt nexo contractor into a PostInt recipient: name, email and phone at the
 * top level, and the postal fields into a new AdresPostInt. The town name goes into MiastoId as it
 * is.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_POST_INT
{
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaPostInt
    {
        public static OdbiorcaPostInt Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            var result = new OdbiorcaPostInt();
            result.Nazwa = kontrahent.Nazwa;
            result.Email = kontrahent.Email;
            result.Telefon = kontrahent.Telefon;

            result.Adres = new AdresPostInt();
            result.Adres.KodKraju = kontrahent.KodPanstwa;
            result.Adres.KodPocztowy = kontrahent.KodPocztowy;
            result.Adres.MiastoId = kontrahent.Miejscowosc;
            result.Adres.Ulica = kontrahent.Ulica;
            result.Adres.NumerDomu = kontrahent.NumerDomu;
            result.Adres.NumerLokalu = kontrahent.NumerLokalu;

            return result;
        }
    }
}

/*
 * Maps a found contractor to a Suus address, copying name, country, postcode, town, street, house
 * number, email and phone.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_SUUS
{
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaSuus
    {
        public static AdresSuus Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            var result = new AdresSuus
            {
                Nazwa = kontrahent.Nazwa,
                KodKraju = kontrahent.KodPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NrDomuLokalu = kontrahent.NumerDomu
            };

            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
            {
                // Suus takes house and flat in one field: house "12" and flat "3" become "12 m.
                // 3". A blank flat leaves the house number alone.
                result.NrDomuLokalu = result.NrDomuLokalu + " m. " + kontrahent.NumerLokalu;
            }

            result.Email = kontrahent.Email;
            result.Telefon = kontrahent.Telefon;

            return result;
        }
    }
}

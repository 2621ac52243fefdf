/*
 * Maps a found contractor onto a PEKAES contractor field by field and builds the contact person
 * from the first and last name joined by one space.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_PEKAES
{
    class WyszukanyKontrahentSubiektNexoDoKontrahentPekaes
    {
        public static KontrahentPekaes Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            // Example: Imie "A" and Nazwisko "B" give "A B". A null part becomes empty in the
            // interpolation, so a missing first name leaves a leading space.
            return new KontrahentPekaes
            {
                Nazwa = kontrahent.Nazwa,
                KodKraju = kontrahent.KodPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
                OsKontaktowa = $"{kontrahent.Imie} {kontrahent.Nazwisko}"
            };
        }
    }
}

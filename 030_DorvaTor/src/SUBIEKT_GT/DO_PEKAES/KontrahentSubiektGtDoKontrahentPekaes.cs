/*
 * Copies a Subiekt GT contractor's address, e-mail and phone into a new Pekaes contractor.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PEKAES
{
    internal class KontrahentSubiektGtDoKontrahentPekaes
    {
        public static KontrahentPekaes Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentPekaes kontrahentPekaes = new KontrahentPekaes
            {
                Nazwa = kontrahent.Adres.Nazwa,

                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,

                Miasto = kontrahent.Adres.Miasto,

                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu
            };

            // A null or empty house or flat number becomes "." so neither field reaches Pekaes
            // blank, and Symbol and the contact person are not set here.
            if (string.IsNullOrEmpty(kontrahentPekaes.NumerDomu))
                kontrahentPekaes.NumerDomu = ".";

            if (string.IsNullOrEmpty(kontrahentPekaes.NumerLokalu))
                kontrahentPekaes.NumerLokalu = ".";

            kontrahentPekaes.Email = kontrahent.Email;
            kontrahentPekaes.Telefon = kontrahent.Telefon;

            return kontrahentPekaes;
        }
    }
}

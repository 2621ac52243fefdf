/*
 * Maps a Subiekt GT contractor onto a DHL24 recipient, copying the name, address parts, email and
 * phone from the contractor and its Adres.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_DHL24
{
    internal class KontrahentSubiektGtDoOdbiorcaDHL24
    {
        public static KontrahentDhl24 Konwertuj(KontrahentSubiektGT kontrahent)
        {
            // Nazwisko is always set to an empty string, while every other field is read straight
            // from the contractor.
            return new KontrahentDhl24
            {
                Nazwa = kontrahent.Adres.Nazwa,
                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu,
                Nazwisko = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }

    }
}

/*
 * Copies a Subiekt GT contractor's address, e-mail and phone field by field into an InPost
 * Lokacja, with Ulica going to NazwaUlicy. Because every value is read through kontrahent.Adres, a
 * null contractor or Adres makes the call throw.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    internal class KontrahentSubiektGtDoLokacja
    {
        public static Lokacja Konwertuj(KontrahentSubiektGT kontrahent)
        {
            return new Lokacja()
            {
                Nazwa = kontrahent.Adres.Nazwa,
                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                NazwaUlicy = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

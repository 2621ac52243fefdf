/*
 * Maps a Subiekt GT contractor onto a Schenker recipient by copying the name, country, postal
 * code, city, email and phone from the contractor and its Adres.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_SCHENKER
{
    class KontrahentSubiektGtDoOdbiorcaSchenker
    {
        public static KontrahentSchenker Konwertuj(KontrahentSubiektGT kontrahent)
        {
            return new KontrahentSchenker()
            {
                Nazwa1 = kontrahent.Adres.Nazwa,
                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miejscowosc = kontrahent.Adres.Miasto,
                Ulica = StringUtilsStd.GetUlicaZNumerem(kontrahent.Adres.Ulica, kontrahent.Adres.NumerDomu, kontrahent.Adres.NumerLokalu),
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
            };
        }
    }
}

/*
 * Copies a Subiekt GT contractor's email, cleaned phone number and address into a new
 * KontrahentPWR recipient.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    class KontrahentSubiektGtDoOdbiorcaPWR
    {
        public static KontrahentPWR Konwertuj(KontrahentSubiektGT kontrahent)
        {
            // The full name goes into NazwaFirmy while Imie and Nazwisko stay empty; kontrahent
            // and its Adres must be non-null, since both are dereferenced.
            KontrahentPWR odbiorca = new KontrahentPWR()
            {
                Email = kontrahent.Email,
                Telefon = StringUtils.OczyscTelefon(kontrahent.Telefon),
                NazwaFirmy = kontrahent.Adres.NazwaPelna,
                Imie = string.Empty,
                Nazwisko = string.Empty,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica,
                NumerDomu = kontrahent.Adres.NumerDomu,
                NumerLokalu = kontrahent.Adres.NumerLokalu
            };

            return odbiorca;
        }
    }
}

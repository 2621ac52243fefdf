/*
 * Copies a KontrahentSubiektGT contractor's name, address, email and phone into a new AdresGlsDe.
 * House and flat numbers are merged into the single Budynek1 field.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_GLS_DE
{
    class KontrahentSubiektGtDoAdresGlsDe
    {
        public static AdresGlsDe Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var adres = new AdresGlsDe();
            adres.Nazwa1 = kontrahent.Adres.Nazwa;
            adres.KodKraju = kontrahent.Adres.KodKraju;
            adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            adres.Miasto = kontrahent.Adres.Miasto;
            adres.Ulica1 = kontrahent.Adres.Ulica;

            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerDomu))
                adres.Budynek1 = kontrahent.Adres.NumerDomu;
            // The flat number is appended after a slash, so house 12 and flat 5 give "12/5". A
            // blank flat leaves Budynek1 as the house number alone.
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
                adres.Budynek1 += ("/" + kontrahent.Adres.NumerLokalu);

            adres.Email = kontrahent.Email;
            adres.Telefon = kontrahent.Telefon;

            return adres;
        }
    }
}

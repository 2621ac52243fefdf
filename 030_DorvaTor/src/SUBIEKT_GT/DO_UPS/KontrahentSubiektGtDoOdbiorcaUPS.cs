/*
 * Builds a UPS recipient from a Subiekt GT contractor's data: the full name is turned into a
 * single line, e-mail and phone are copied, and the address is mapped field by field.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    class KontrahentSubiektGtDoOdbiorcaUPS {
        public static OdbiorcaUps Konwertuj(KontrahentSubiektGT kontrahent) {
            var ret = new OdbiorcaUps();
            ret.Nazwa = StringUtilsStd.KonwertujNaJednoliniowy(kontrahent.Adres.NazwaPelna);
            ret.Email = kontrahent.Email;
            ret.Telefon = kontrahent.Telefon;
            ret.Adres = new AdresUps();
            ret.Adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            ret.Adres.KodKraju = kontrahent.Adres.KodKraju;
            ret.Adres.Miasto = kontrahent.Adres.Miasto;
            ret.Adres.Linia1 = kontrahent.Adres.Ulica + " " + kontrahent.Adres.NumerDomu;
            // The flat number is appended only when it has visible text. For example, "Polna",
            // "5", "3" gives "Polna 5 m. 3", while a blank flat number leaves "Polna 5".
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
                ret.Adres.Linia1 += " m. " + kontrahent.Adres.NumerLokalu;

            return ret;
        }
    }
}

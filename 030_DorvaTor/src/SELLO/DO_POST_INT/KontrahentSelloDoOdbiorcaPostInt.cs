/*
 * Builds a Post Int recipient from a Sello contractor. The phone is cleaned through StringUtils,
 * and the whole street line stays in Ulica, with house and flat numbers left empty.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POST_INT
{
    internal class KontrahentSelloDoOdbiorcaPostInt
    {
        public static OdbiorcaPostInt Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            OdbiorcaPostInt odbiorca = new OdbiorcaPostInt();

            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = StringUtils.OczyscTelefon(kontrahent.Telefon);
            odbiorca.Nazwa = kontrahent.NazwaFirmy;
            // The person name is appended after the company name with one space, so "ABC" and
            // "XYZ" give "ABC XYZ". An empty company name leaves a leading space.
            if (!string.IsNullOrWhiteSpace(kontrahent.Nazwa))
            {
                odbiorca.Nazwa += " " + kontrahent.Nazwa;
            }

            odbiorca.Adres = new AdresPostInt();
            odbiorca.Adres.KodKraju = kontrahent.KodKraju;
            odbiorca.Adres.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Adres.Miasto = kontrahent.Miejscowosc;
            odbiorca.Adres.Ulica = kontrahent.Adres;
            odbiorca.Adres.NumerDomu = string.Empty;
            odbiorca.Adres.NumerLokalu = string.Empty;

            return odbiorca;
        }
    }
}

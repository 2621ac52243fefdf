/*
 * Maps a contractor found in Subiekt nexo to a Eurohermes recipient. The contractor name becomes
 * the company name, and the street, house and flat are packed into one street line. Every field
 * the contractor does not supply is set to an empty string rather than left null.
 */
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_EUROHERMES
{
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaEurohermes
    {
        public static OdbiorcaEurohermes Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            OdbiorcaEurohermes odbiorca = new OdbiorcaEurohermes();

            // Person names are left empty; the recipient is filled only as a company.
            odbiorca.Imie = string.Empty;
            odbiorca.Nazwisko = string.Empty;

            odbiorca.NazwaFirmy = kontrahent.Nazwa;
            odbiorca.DodatkowaNazwaFirmy = kontrahent.NazwaSkrocona;

            odbiorca.Adres = new AdresEurohermes();

            odbiorca.Adres.CareOfName = string.Empty;

            odbiorca.Adres.Dzielnica = string.Empty;

            odbiorca.Adres.KodKraju = kontrahent.KodPanstwa;

            odbiorca.Adres.KodPocztowy = kontrahent.KodPocztowy;

            odbiorca.Adres.Miejscowosc = kontrahent.Miejscowosc;

            odbiorca.Adres.NazwaUlicy = kontrahent.Ulica;
            // Parts are added only when not blank, so street "Polna", house "12" and flat "5" give
            // "Polna 12 m. 5", and a missing house number gives "Polna m. 5".
            if (string.IsNullOrWhiteSpace(kontrahent.NumerDomu) == false)
            {
                odbiorca.Adres.NazwaUlicy += $" {kontrahent.NumerDomu}";
            }
            if (string.IsNullOrWhiteSpace(kontrahent.NumerLokalu) == false)
            {
                odbiorca.Adres.NazwaUlicy += $" m. {kontrahent.NumerLokalu}";
            }

            odbiorca.Adres.NumerPietra = string.Empty;
            odbiorca.Adres.NumerPokoju = string.Empty;
            // Left empty because the house number is already part of NazwaUlicy.
            odbiorca.Adres.NumerUlicy = string.Empty;
            odbiorca.Adres.Stan = string.Empty;

            odbiorca.Kontakt = new KontaktEurohermes();

            odbiorca.Kontakt.Email = kontrahent.Email;
            odbiorca.Kontakt.Telefon = kontrahent.Telefon;

            return odbiorca;
        }
    }
}

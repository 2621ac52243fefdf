/*
 * Converts a searched Sello contractor into a Eurohermes recipient. Company name, person name,
 * address and contact data are filled, and every address part the contractor lacks is set to an
 * empty string rather than left unassigned.
 */
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_EUROHERMES
{
    class KontrahentSelloDoOdbiorcaEurohermes
    {
        public static OdbiorcaEurohermes Konwertuj(WyszukiwanyKontrahentSello kontrahent) {
            OdbiorcaEurohermes resutl = new OdbiorcaEurohermes();
            resutl.NazwaFirmy = kontrahent.NazwaFirmy;
            resutl.DodatkowaNazwaFirmy = string.Empty;
            // When the contractor has no company name, its Nazwa is used instead, so Nazwa can end
            // up in both NazwaFirmy and Nazwisko.
            if (string.IsNullOrEmpty(resutl.NazwaFirmy))
            {
                resutl.NazwaFirmy = kontrahent.Nazwa;
            }

            resutl.Imie = string.Empty;
            resutl.Nazwisko = kontrahent.Nazwa;

            resutl.Adres = new AdresEurohermes();
            resutl.Adres.CareOfName = string.Empty;
            resutl.Adres.Dzielnica = string.Empty;
            resutl.Adres.KodKraju = kontrahent.KodKraju;
            resutl.Adres.KodPocztowy = kontrahent.KodPocztowy;
            resutl.Adres.Miejscowosc = kontrahent.Miejscowosc;
            // The whole street line goes into NazwaUlicy, and NumerUlicy below stays empty; the
            // street number is not split out.
            resutl.Adres.NazwaUlicy = kontrahent.Adres;
            resutl.Adres.NumerPietra = string.Empty;
            resutl.Adres.NumerPokoju = string.Empty;
            resutl.Adres.NumerUlicy = string.Empty;
            resutl.Adres.Stan = string.Empty;

            resutl.Kontakt = new KontaktEurohermes();
            resutl.Kontakt.Email = kontrahent.Email;
            resutl.Kontakt.Telefon = kontrahent.Telefon;
            return resutl;
        }
    }
}

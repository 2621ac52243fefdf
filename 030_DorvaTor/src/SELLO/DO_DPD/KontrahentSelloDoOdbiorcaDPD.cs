/*
 * Copies a Sello contractor found by search into a DPD recipient. The company name goes to Nazwa
 * and the contractor's Nazwa goes to Nazwisko. Address, e-mail and phone go into a new AdresDPD
 * and the contact fields.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_DPD
{
    class KontrahentSelloDoOdbiorcaDPD
    {
        public static KontrahentDPD Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            KontrahentDPD result = new KontrahentDPD();
            result.Nazwa = kontrahent.NazwaFirmy;
            result.Nazwisko = kontrahent.Nazwa;
            result.Adres = new AdresDPD();
            result.Adres.KodKraju = kontrahent.KodKraju;
            result.Adres.KodPocztowy = kontrahent.KodPocztowy;
            result.Adres.Miejscowosc = kontrahent.Miejscowosc;
            result.Adres.Ulica = kontrahent.Adres;
            result.Email = kontrahent.Email;
            result.Telefon = kontrahent.Telefon;
            return result;
        }
    }
}

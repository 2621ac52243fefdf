/*
 * Maps a found Sello contractor to a ShipX recipient, copying the company name, name and contact
 * details, and building a new AdresInPostShipX from the contractor's address fields.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_INPOST
{
    public class WyszukiwanyKontrahentSelloDoOdbiorcaShipx
    {
        public static KontrahentInPostShipX Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            KontrahentInPostShipX k = new KontrahentInPostShipX();

            k.NazwaFirmy = kontrahent.NazwaFirmy;
            k.Nazwa = kontrahent.Nazwa;
            k.Email = kontrahent.Email;
            k.Telefon = kontrahent.Telefon;

            k.Adres = new AdresInPostShipX();
            k.Adres.KodKraju = kontrahent.KodKraju;
            k.Adres.KodPocztowy = kontrahent.KodPocztowy;
            k.Adres.Miejscowosc = kontrahent.Miejscowosc;
            k.Adres.Ulica = kontrahent.Adres;
            // The full address line goes into Ulica, and the house number is always set to the
            // fixed string ".".
            k.Adres.NumerDomu = ".";

            return k;
        }
    }
}

/*
 * Copies a buyer's Allegro address and a separately passed e-mail into a new InPost ShipX contact
 * with a newly created address object, only reading the input.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    class AdresWysylkiDoOdbiorcaShipX
    {
        public static KontrahentInPostShipX Konwertuj(AdresAllegroRest kupujacy, string email)
        {
            var wysylka = new KontrahentInPostShipX();
            wysylka.NazwaFirmy = kupujacy.NazwaFirmy;
            wysylka.Nazwisko = kupujacy.Nazwisko;
            wysylka.Imie = kupujacy.Imie;
            wysylka.Adres = new AdresInPostShipX();
            wysylka.Adres.KodKraju = kupujacy.KodKraju;
            wysylka.Adres.KodPocztowy = kupujacy.KodPocztowy;
            wysylka.Adres.Miejscowosc = kupujacy.Miejscowosc;
            wysylka.Adres.Ulica = kupujacy.Ulica;
            // The house number is not taken from the buyer; it is always the fixed string ".", and
            // only Ulica carries the street part.
            wysylka.Adres.NumerDomu = ".";
            wysylka.Email = email;
            wysylka.Telefon = kupujacy.Telefon;
            return wysylka;
        }
    }
}

using System;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class AllegroOdbiorWPunkcie
    {
        /// <summary>
        /// Returns a copy of the delivery address with its street, house and flat numbers, postcode
        /// and town taken from the pickup point; the input address is left unchanged.
        /// </summary>
        public static AdresPoczty ZastapDanymiPunktu(AdresPoczty adres, PlacowkaOdbioruPrzesylkiPoczty placowka)
        {
            AdresPoczty adres2 = COMON.Serializacja.KlonujSerializujac(adres);

            adres2.Ulica = placowka.Placowka.ulica;
            // A pickup point with no street, as in a village address, gets its town name as the
            // street so that field is never blank.
            if (String.IsNullOrWhiteSpace(placowka.Placowka.ulica)) adres2.Ulica = placowka.Placowka.miejscowosc;
            adres2.NumerDomu = placowka.Placowka.numerDomu;
            adres2.NumerLokalu = placowka.Placowka.numerLokalu;
            adres2.KodPocztowy = placowka.Placowka.kodPocztowy;
            adres2.Miejscowosc = placowka.Placowka.miejscowosc;
            
            return adres2;
        }

        /// <summary>
        /// Keeps the delivery location but puts the orderer's names and contact person on a copy;
        /// every other field comes from the delivery address.
        /// </summary>
        public static AdresPoczty ZastapDanymiZamawiajacego(AdresPoczty adresDostawy, AdresPoczty adresZamawiajacego)
        {
            AdresPoczty adres2 = COMON.Serializacja.KlonujSerializujac(adresDostawy);

            adres2.Nazwa = adresZamawiajacego.Nazwa;
            adres2.Nazwa2 = adresZamawiajacego.Nazwa2;
            adres2.OsobaKontaktowa = adresZamawiajacego.OsobaKontaktowa;

            return adres2;
        }
    }

}

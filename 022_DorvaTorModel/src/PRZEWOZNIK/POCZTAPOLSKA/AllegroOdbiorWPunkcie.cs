/*
 * Builds adjusted copies of a Poczta address for Allegro pickup-point shipping. Each method clones
 * its first argument with KlonujSerializujac and overwrites only some fields on the clone: the
 * place fields come from the pickup point, and the name fields come from the ordering party. All
 * other fields keep the source address values, and the copy is returned.
 */
using System;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class AllegroOdbiorWPunkcie
    {
        public static AdresPoczty ZastapDanymiPunktu(AdresPoczty adres, PlacowkaOdbioruPrzesylkiPoczty placowka)
        {
            AdresPoczty kopiaAdresu = COMON.Serializacja.KlonujSerializujac(adres);

            kopiaAdresu.Ulica = placowka.Placowka.ulica;
            // When the point has a blank street, the town name goes into Ulica, so the street line
            // is not left empty while a town is known.
            if (String.IsNullOrWhiteSpace(placowka.Placowka.ulica)) kopiaAdresu.Ulica = placowka.Placowka.miejscowosc;
            kopiaAdresu.NumerDomu = placowka.Placowka.numerDomu;
            kopiaAdresu.NumerLokalu = placowka.Placowka.numerLokalu;
            kopiaAdresu.KodPocztowy = placowka.Placowka.kodPocztowy;
            kopiaAdresu.Miejscowosc = placowka.Placowka.miejscowosc;
            
            return kopiaAdresu;
        }

        public static AdresPoczty ZastapDanymiZamawiajacego(AdresPoczty adresDostawy, AdresPoczty adresZamawiajacego)
        {
            AdresPoczty kopiaAdresu = COMON.Serializacja.KlonujSerializujac(adresDostawy);

            kopiaAdresu.Nazwa = adresZamawiajacego.Nazwa;
            kopiaAdresu.Nazwa2 = adresZamawiajacego.Nazwa2;
            kopiaAdresu.OsobaKontaktowa = adresZamawiajacego.OsobaKontaktowa;

            return kopiaAdresu;
        }
    }

}

/*
 * Maps a REST delivery method to SposobDostawyAllegroRest, copying id and name and turning the
 * paymentPolicy text into a payment kind; a null method gives null.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class DeliveryMethodKonwerter
    {
        public static SposobDostawyAllegroRest Konwertuj(DeliveryMethod metoda)
        {
            if (metoda == null)
            {
                return null;
            }

            SposobDostawyAllegroRest wynik = new SposobDostawyAllegroRest();
            wynik.IdAllegro = metoda.id;
            wynik.Nazwa = metoda.name;

            // The comparison is exact: "IN_ADVANCE" means payment up front and "CASH_ON_DELIVERY"
            // means payment on receipt. Any other text, including null or a lower-case variant,
            // throws with the policy, name and id in the message.
            if (metoda.paymentPolicy == "IN_ADVANCE")
            {
                wynik.TypPlatnosci = TypPlatnosciSposobuDostawyAllegro.PlatnoscZGory;
            }
            else if (metoda.paymentPolicy == "CASH_ON_DELIVERY")
            {
                wynik.TypPlatnosci = TypPlatnosciSposobuDostawyAllegro.PlatnoscPrzyOdbiorze;
            }
            else
            {
                throw new InvalidOperationException("Brak określonej konwersji sposobu płatności allegro: '" + metoda.paymentPolicy  + "', dla metody dostawy: '" + metoda.name + "' (" + metoda.id + ")");
            }

            return wynik;
        }
    }
}

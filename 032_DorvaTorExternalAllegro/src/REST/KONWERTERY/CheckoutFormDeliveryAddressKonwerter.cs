/*
 * Copies an order's delivery address into an AdresAllegroRest, field by field: names, company,
 * country code, postal code, city, street and phone. A missing address gives null, so callers must
 * handle a null result.
 */
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormDeliveryAddressKonwerter
    {
        public static AdresAllegroRest Konwertuj(CheckoutFormDeliveryAddress address)
        {
            if (address == null)
            {
                return null;
            }

            return new AdresAllegroRest
                {
                    Imie = address.firstName,
                    Nazwisko = address.lastName,
                    NazwaFirmy = address.companyName,
                    KodKraju = address.countryCode,
                    KodPocztowy = address.zipCode,
                    Miejscowosc = address.city,
                    Ulica = address.street,
                    Telefon = address.phoneNumber
                };
        }
    }
}

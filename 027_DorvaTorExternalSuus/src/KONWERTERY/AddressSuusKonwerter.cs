/*
 * Maps an address from the domain model onto the service's Address type field by field, so order
 * building can fill its loading, unloading, shipper and consignee slots.
 */
using DorvaTor.External.Suus.API;
using DorvaTor.Model.PRZEWOZNIK.SUUS;

namespace DorvaTor.External.Suus.KONWERTERY
{
    public class AddressSuusKonwerter
    {
        public static Address GetAdres(AdresSuus adres)
        {
            // An address not marked as filled yields null rather than an empty Address; adres
            // itself must be non-null, since it is read at once.
            if (!adres.JestWypelniony)
            {
                return null;
            }

            return new Address()
            {
                name = adres.Nazwa,
                street = adres.Ulica,
                streetNo = adres.NrDomuLokalu,
                postCode = adres.KodPocztowy,
                city = adres.Miasto,
                country = adres.KodKraju,
                email = adres.Email,
                phone = adres.Telefon,
                mobilePhone = adres.TelefonGsm,
                person = adres.OsobaKontaktowa
            };
        }
    }
}

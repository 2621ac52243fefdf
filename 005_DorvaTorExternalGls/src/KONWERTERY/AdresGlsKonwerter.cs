/*
 * Copies a domain sender address into the cSenderAddress service type, field for field across the
 * three names, country, postcode, city and street; a null address yields null rather than an empty
 * object.
 */
using DorvaTor.External.Gls.Ade2;
using DorvaTor.Model.PRZEWOZNIK.GLS;

namespace DorvaTor.External.Gls.KONWERTERY
{
    public class AdresGlsKonwerter
    {
        public static cSenderAddress GetAdres(AdresGls adres)
        {
            if (adres == null)
            {
                return null;
            }
            return new cSenderAddress
            {
                name1 = adres.Nazwa1,
                name2 = adres.Nazwa2,
                name3 = adres.Nazwa3,
                country = adres.KodKraju,
                zipcode = adres.KodPocztowy,
                city = adres.Miasto,
                street = adres.Ulica
            };
        }
    }
}

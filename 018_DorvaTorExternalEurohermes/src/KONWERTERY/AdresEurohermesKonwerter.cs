/*
 * Maps postal addresses both ways between the external ShipperAddress shape and the internal
 * AdresEurohermes, one field to one field with no validation or reformatting. Both overloads
 * replace every null field with an empty string, so a converted address never carries null in any
 * of its ten mapped properties. The sender and receiver converters use these overloads for their
 * nested addresses.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class AdresEurohermesKonwerter
    {
        /// <summary>
        /// A null address throws NullReferenceException at the first field read. A null streetName,
        /// for example, comes out as an empty NazwaUlicy.
        /// </summary>
        public static AdresEurohermes Konwertuj(ShipperAddress address)
        {
            return new AdresEurohermes
            {
                NazwaUlicy = address.streetName ?? string.Empty,
                NumerUlicy = address.streetNumber ?? string.Empty,
                CareOfName = address.careOfName ?? string.Empty,
                KodPocztowy = address.zipNumber ?? string.Empty,
                Miejscowosc = address.city ?? string.Empty,
                Dzielnica = address.district ?? string.Empty,
                Stan = address.originState ?? string.Empty,
                KodKraju = address.originCountryISOCode ?? string.Empty,
                NumerPietra = address.floorNumber ?? string.Empty,
                NumerPokoju = address.roomNumber ?? string.Empty
            };
        }

        /// <summary>
        /// This mirrors the overload above, and adres must not be null.
        /// </summary>
        public static ShipperAddress Konwertuj(AdresEurohermes adres)
        {
            return new ShipperAddress
            {
                streetName = adres.NazwaUlicy ?? string.Empty,
                streetNumber = adres.NumerUlicy ?? string.Empty,
                careOfName = adres.CareOfName ?? string.Empty,
                zipNumber = adres.KodPocztowy ?? string.Empty,
                city = adres.Miejscowosc ?? string.Empty,
                district = adres.Dzielnica ?? string.Empty,
                originState = adres.Stan ?? string.Empty,
                originCountryISOCode = adres.KodKraju ?? string.Empty,
                floorNumber = adres.NumerPietra ?? string.Empty,
                roomNumber = adres.NumerPokoju ?? string.Empty
            };
        }
    }
}

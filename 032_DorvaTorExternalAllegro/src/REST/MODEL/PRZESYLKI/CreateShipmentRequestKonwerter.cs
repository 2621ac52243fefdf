/*
 * Builds a CreateShipmentRequest from the program's ListWza shipment list. Get sets commandId from
 * the list's Guid and delegates to GetInput, which splits the service id and calls one helper per
 * block: people, packages, insurance and cash on delivery. The OrNull helpers return null for
 * absent, unfilled or zero-valued sources so that block carries no data, while the receiver and
 * the package list are always built and so must be present in the source.
 */
using DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Globalization;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public static class CreateShipmentRequestKonwerter
    {
        /// <summary>
        /// commandId is the list's Guid, so building twice from the same list yields the same
        /// command id.
        /// </summary>
        public static CreateShipmentRequest Get(ListWza list)
        {
            return new CreateShipmentRequest()
            {
                commandId = list.Guid,
                input = GetInput(list),
            };
        }

        /// <summary>
        /// Fills Input field by field; the helper calls are independent, so their order does not
        /// matter.
        /// </summary>
        private static CreateShipmentRequest.Input GetInput(ListWza list)
        {
            var input = new CreateShipmentRequest.Input();
            // IdUslugi must not be null, or Contains throws. The '#' form matches the ids
            // JakoUslugaDostawy builds as deliveryMethodId#credentialsId.
            if (list.IdUslugi.Contains("#"))
            {
                // The text around '#' is handed to the two StringUtilsStd helpers, one for each
                // id; for "m1#c1" the method part comes from before the '#' and the credentials
                // part from after it.
                input.deliveryMethodId = StringUtilsStd.ZwrocDoZnakuAlboCaly(list.IdUslugi, "#");
                input.credentialsId = StringUtilsStd.ZwrocPoZnakuAlboPusty(list.IdUslugi, "#");
            }
            else
            {
                // Without '#' the whole id is the delivery method and credentialsId stays null.
                input.deliveryMethodId = list.IdUslugi;
            }

            // Sender and pickup may be dropped to null, but the receiver is always built.
            input.sender = GetSenderOrNull(list.Nadawca);
            input.receiver = GetOdbiorca(list.Odbiorca);
            input.pickup = GetPickupOrNull(list.MiejscePodjecia);
            input.referenceNumber = list.Referencja;
            input.description = list.OpisPrzesylki;
            // list.Paczki must not be null, or the foreach in GetPackages throws.
            input.packages = GetPackages(list.Paczki);
            input.insurance = GetInsuranceOrNull(list.Ubezpieczenie);
            input.cashOnDelivery = GetCodOrNull(list.Pobranie);

            return input;
        }

        /// <summary>
        /// Returns null when there is no insurance object or its Wartosc is zero.
        /// </summary>
        private static CreateShipmentRequest.Input.Insurance GetInsuranceOrNull(KwotaWza ubezpieczenie)
        {
            if (ubezpieczenie == null || ubezpieczenie.Wartosc == 0)
            {
                return null;
            }
            // F2 with invariant culture always gives two decimals and a dot, e.g. 12.5 becomes
            // "12.50" even on a Polish locale.
            return new CreateShipmentRequest.Input.Insurance
            {
                amount = ubezpieczenie.Wartosc.ToString("F2", CultureInfo.InvariantCulture),
                currency = ubezpieczenie.Waluta,
            };
        }
        /// <summary>
        /// Needs Kwota as well as Pobranie; a zero amount also counts as no cash on delivery.
        /// </summary>
        private static CreateShipmentRequest.Input.CashOnDelivery GetCodOrNull(PobranieWza pobranie)
        {
            if (pobranie == null || pobranie.Kwota == null || pobranie.Kwota.Wartosc == 0)
            {
                return null;
            }
            // Amount formatting matches insurance; NumerKonta goes to iban and WlasicielKonta to
            // ownerName.
            return new CreateShipmentRequest.Input.CashOnDelivery
            {
                amount = pobranie.Kwota.Wartosc.ToString("F2", CultureInfo.InvariantCulture),
                currency = pobranie.Kwota.Waluta,
                iban = pobranie.NumerKonta,
                ownerName = pobranie.WlasicielKonta
            };
        }

        /// <summary>
        /// Maps each PaczkaWza in order; an empty input gives an empty list, never null.
        /// </summary>
        private static List<CreateShipmentRequest.Input.Package> GetPackages(List<PaczkaWza> paczki)
        {
            var paczkiAllegro = new List<CreateShipmentRequest.Input.Package>();
            foreach (var paczka in paczki)
            {
                paczkiAllegro.Add(GetPackage(paczka));
            }
            return paczkiAllegro;
        }

        /// <summary>
        /// Each package is mapped on its own, so one bad entry does not change the others.
        /// </summary>
        private static CreateShipmentRequest.Input.Package GetPackage(PaczkaWza paczka)
        {
            // Length, width and height use plain ToString() in the current culture, while weight
            // uses invariant culture, so a weight of 2.5 is sent as "2.5" on any locale. Units are
            // fixed at CENTIMETER and KILOGRAMS, and the type goes through PackageTypeKonwerter.
            return new CreateShipmentRequest.Input.Package
            {
                type = PackageTypeKonwerter.GetPackageType(paczka.Typ),
                length = new CreateShipmentRequest.Input.Package.Dimension
                {
                    value = paczka.Dlugosc.ToString(),
                    unit = "CENTIMETER",
                },
                width = new CreateShipmentRequest.Input.Package.Dimension
                {
                    value = paczka.Szerokosc.ToString(),
                    unit = "CENTIMETER"
                },
                height = new CreateShipmentRequest.Input.Package.Dimension
                {
                    value = paczka.Wysokosc.ToString(),
                    unit = "CENTIMETER"
                },
                weight = new CreateShipmentRequest.Input.Package.Weight
                {
                    value = paczka.Waga.ToString(CultureInfo.InvariantCulture),
                    unit = "KILOGRAMS"
                }
            };
        }

        /// <summary>
        /// Returns null when the contact is missing or CzyUzupelniony reports it unfilled.
        /// </summary>
        private static CreateShipmentRequest.Input.Person GetPickupOrNull(KontrahentWza pickup)
        {
            if (pickup == null || !pickup.CzyUzupelniony())
            {
                return null;
            }
            // Reads Adres without a null check, so a filled contact must also carry an address.
            return new CreateShipmentRequest.Input.Person
            {
                name = pickup.Nazwisko,
                company = pickup.NazwaFirmy,
                email = pickup.Email,
                phone = pickup.Telefon,
                point = pickup.IdPunktuOdbioru,
                state = pickup.Adres.Stan,
                street = pickup.Adres.Ulica,
                countryCode = pickup.Adres.KodKraju,
                postalCode = pickup.Adres.KodPocztowy,
                streetNumber = pickup.Adres.NumerUlicy,
                city = pickup.Adres.Miasto,
            };
        }

        /// <summary>
        /// No null check here: a null Odbiorca or a null Adres throws NullReferenceException, so
        /// every list needs a receiver with an address.
        /// </summary>
        private static CreateShipmentRequest.Input.Person GetOdbiorca(KontrahentWza odbiorca)
        {
            return new CreateShipmentRequest.Input.Person
            {
                name = odbiorca.Nazwisko,
                company = odbiorca.NazwaFirmy,
                city = odbiorca.Adres.Miasto,
                email = odbiorca.Email,
                phone = odbiorca.Telefon,
                point = odbiorca.IdPunktuOdbioru,
                state = odbiorca.Adres.Stan,
                street = odbiorca.Adres.Ulica,
                countryCode = odbiorca.Adres.KodKraju,
                postalCode = odbiorca.Adres.KodPocztowy,
                streetNumber = odbiorca.Adres.NumerUlicy,
            };
        }

        /// <summary>
        /// Follows the same rule as GetPickupOrNull: a missing or unfilled sender gives null.
        /// </summary>
        private static CreateShipmentRequest.Input.Person GetSenderOrNull(KontrahentWza nadawca)
        {
            if (nadawca == null || nadawca.CzyUzupelniony() == false)
            {
                return null;
            }
            return new CreateShipmentRequest.Input.Person
            {
                name = nadawca.Nazwisko,
                company = nadawca.NazwaFirmy,
                city = nadawca.Adres.Miasto,
                email = nadawca.Email,
                phone = nadawca.Telefon,
                point = nadawca.IdPunktuOdbioru,
                state = nadawca.Adres.Stan,
                street = nadawca.Adres.Ulica,
                countryCode = nadawca.Adres.KodKraju,
                postalCode = nadawca.Adres.KodPocztowy,
                streetNumber = nadawca.Adres.NumerUlicy
            };
        }
    }
}

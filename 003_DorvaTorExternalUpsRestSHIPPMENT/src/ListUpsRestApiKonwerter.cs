/*
 * Builds a UPS REST shipment request from a ListUps shipping order. DoShipment is the only public
 * entry point: it creates the request header, then GetShipment assembles shipper, recipient,
 * packages, payment, references and service options from the order's parts, and the result is
 * wrapped together with a fixed label specification. All helpers are static and share no state, so
 * each call produces a fresh object graph and a new transaction reference. Text fields from the
 * order are passed through UsunPolskieZnaki before they go into the request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    public static class ListUpsRestApiKonwerter
    {
        /// <summary>
        /// The two flags turn on negotiated rates and the tax information indicator, and
        /// wersjaMetody is sent unchanged as the request sub-version. The label is always requested
        /// as GIF, with stock size passed as the strings 6 and 4.
        /// </summary>
        public static SHIPRequestWrapper DoShipment( ListUps listUps, bool czyStawkiNegocjowane, bool czyStawkiPodatku, string wersjaMetody)
        {
            var request = GetRequest(listUps, wersjaMetody);
            var shipment = GetShipment(listUps, czyStawkiNegocjowane, czyStawkiPodatku);

            var labelSpecification = new ShipmentRequestLabelSpecification(
                new LabelSpecificationLabelImageFormat("GIF", null),
                null,
                new LabelSpecificationLabelStockSize("6", "4"),
                null,
                null
                );

            return new SHIPRequestWrapper(
                new ShipmentRequest(
                    request,
                    shipment,
                    labelSpecification
                    )
                );

        }
        

        /// <summary>
        /// Shipper, recipient and packages are built first and given to the constructor. Optional
        /// parts are assigned afterwards and are not set when their condition fails.
        /// </summary>
        private static ShipmentRequestShipment GetShipment(ListUps listUps, bool czyStawkiNegocjowane, bool czyStawkiPodatku)
        {
            var shipper = GetShipper(listUps.Nadawca);
            var shipTo = GetShipTo(listUps.Odbiorca);
            var packages = GetPackages(listUps.Podpaczki);

            var service = new ShipmentService(listUps.KodUslugi);

            var result = new ShipmentRequestShipment(
                shipper: shipper,
                shipTo: shipTo,
                package: packages,
                service: service
                );

            result.PaymentInformation = GetPaymentInfo(listUps);

            // For access point delivery, the pickup point becomes the alternate delivery address
            // and one indication type with code "01" is added. Other export methods leave both
            // unassigned.
            if(listUps.MetodaEksportu == MetodaEksportuEnum.UpsAccessPoint)
            {
                result.AlternateDeliveryAddress = GetAlternateAddress(listUps.PunktOdbioru);
                result.ShipmentIndicationType = new List<ShipmentShipmentIndicationType>
                {
                    new ShipmentShipmentIndicationType("01")
                };
            }

            // The export method is passed on so that cash on delivery goes into AccessPointCOD for
            // access point shipments and into COD otherwise.
            result.ShipmentServiceOptions = GetShipmentServiceOptiom(listUps.Uslugi, listUps.MetodaEksportu);
            result.Description = listUps.Opis.UsunPolskieZnaki();
            result.ReferenceNumber = GetReferencje(listUps);

            // Each indicator is set to "1" only when the caller asks for it; when the flag is
            // false the property is not assigned here.
            if (czyStawkiNegocjowane)
            {
                result.ShipmentRatingOptions = new ShipmentShipmentRatingOptions("1");
            }

            if (czyStawkiPodatku)
            {
                result.TaxInformationIndicator = "1";
            }

            return result;
        }

        private static ShipmentRequestRequest GetRequest(ListUps listUps, string wersjaMetody)
        {
            // A new GUID in "N" format (32 hex digits, no hyphens) serves as the transaction
            // reference, so every call gets a new one.
            var transactionReference = new RequestTransactionReference(Guid.NewGuid().ToString("N"));

            // Address validation is requested unless WylaczWalidacjeAdresu is true.
            return new ShipmentRequestRequest(
                requestOption: listUps.WylaczWalidacjeAdresu ? "nonvalidate" : "validate", // validate or nonvalidate
                subVersion: wersjaMetody,
                transactionReference: transactionReference);
        }
        /// <summary>
        /// Adds up to two reference numbers, Referencja1 first. Null or whitespace values are
        /// skipped, so the result may be empty but is never null.
        /// </summary>
        private static List<ShipmentReferenceNumber> GetReferencje(ListUps listUps)
        {
            var result = new List<ShipmentReferenceNumber>();

            if (!String.IsNullOrWhiteSpace(listUps.Referencja1))
            {
                result.Add(new ShipmentReferenceNumber(value: (listUps.Referencja1 ?? String.Empty).UsunPolskieZnaki()));
            }

            if (!String.IsNullOrWhiteSpace(listUps.Referencja2))
            {
                result.Add(new ShipmentReferenceNumber(value: (listUps.Referencja2 ?? String.Empty).UsunPolskieZnaki()));
            }

            return result;
        }

        /// <summary>
        /// The point's Nazwa fills both the name and the attention name, and its Id is sent as the
        /// known location id. The address lines come from GetLinieAdresu.
        /// </summary>
        private static ShipmentAlternateDeliveryAddress GetAlternateAddress(PlacowkaUps punkt)
        {
            var kodKraju = punkt.KodKraju;
            var kodZnajomyPostalCode = punkt.KodPocztowy;
            var znajomyMiasto = punkt.Miasto;
            var address = new AlternateDeliveryAddressAddress(
                addressLine: punkt.GetLinieAdresu(),
                city: znajomyMiasto,
                postalCode: kodZnajomyPostalCode,
                countryCode: kodKraju);

            var znajomyNazwa = punkt.Nazwa;
            var knownLocationId = punkt.Id;

            return new ShipmentAlternateDeliveryAddress(
                attentionName: znajomyNazwa,
                name: znajomyNazwa,
                knownLocationId: knownLocationId,
                address: address);
        }
        /// <summary>
        /// Adds one shipment charge of type "01", billed to the shipper account taken from
        /// Nadawca.Numer.
        /// </summary>
        private static ShipmentPaymentInformation GetPaymentInfo(ListUps listUps)
        {
            return new ShipmentPaymentInformation(
                shipmentCharge: new List<PaymentInformationShipmentCharge>
                {
                    new PaymentInformationShipmentCharge(
                        type: "01",
                        billShipper: new ShipmentChargeBillShipper(accountNumber: listUps.Nadawca.Numer))
                });
        }

        /// <summary>
        /// A null recipient yields an empty ShipTo. A null name, surname or e-mail becomes an empty
        /// string before UsunPolskieZnaki, and a phone is attached only when Telefon has
        /// non-whitespace text.
        /// </summary>
        private static ShipmentShipTo GetShipTo(OdbiorcaUps odbiorca)
        {
            var result = new ShipmentShipTo();
            if (odbiorca == null)
            {
                return result;
            }

            result.Name = (odbiorca.Nazwa ?? String.Empty).UsunPolskieZnaki();
            result.AttentionName = (odbiorca.Nazwisko ?? String.Empty).UsunPolskieZnaki();
            result.EMailAddress = (odbiorca.Email ?? String.Empty).UsunPolskieZnaki();

            if (!String.IsNullOrWhiteSpace(odbiorca.Telefon))
            {
                result.Phone = new ShipToPhone(odbiorca.Telefon);
            }

            result.Address = new ShipToAddress(
                addressLine: odbiorca.Adres?.GetLinieAdresu(),
                city: (odbiorca.Adres?.Miasto ?? String.Empty).UsunPolskieZnaki(),
                stateProvinceCode: null,
                postalCode: null,
                countryCode: odbiorca.Adres?.KodKraju ?? String.Empty);

            // Postal code and state are set after construction. City and country fall back to
            // empty when Adres is null, and postal code is then left null.
            result.Address.PostalCode = odbiorca.Adres?.KodPocztowy;
            // A missing Adres or Stan gives an empty state code rather than null.
            result.Address.StateProvinceCode = (odbiorca.Adres?.Stan ?? String.Empty).UsunPolskieZnaki();

            return result;
        }

        /// <summary>
        /// A null sender yields an empty Shipper. Otherwise Numer, Email and Nazwisko fall back to
        /// empty strings, Nazwa, Telefon and Adres are used as given, and the postal code is set
        /// after the address is created.
        /// </summary>
        private static ShipmentShipper GetShipper(NadawcaUps nadawca)
        {
            var result = new ShipmentShipper();

            if (nadawca == null)
            {
                return result;
            }

            result.ShipperNumber = (nadawca.Numer ?? String.Empty).UsunPolskieZnaki();
            result.EMailAddress = (nadawca.Email ?? String.Empty).UsunPolskieZnaki();
            result.Phone = new ShipperPhone(nadawca.Telefon);
            result.Name = (nadawca.Nazwa).UsunPolskieZnaki();
            result.AttentionName = (nadawca.Nazwisko ?? String.Empty).UsunPolskieZnaki();
            result.Address = new ShipperAddress(
                addressLine: nadawca.Adres.GetLinieAdresu(),
                city: (nadawca.Adres.Miasto ).UsunPolskieZnaki(),
                stateProvinceCode: null,
                postalCode: null,
                countryCode: nadawca.Adres.KodKraju);

            result.Address.PostalCode = nadawca.Adres.KodPocztowy;
            return result;
        }
        /// <summary>
        /// Creates one ShipmentPackage per sub-parcel, in input order, so an empty list gives no
        /// packages. Weight is in KGS and dimensions are in CM.
        /// </summary>
        private static List<ShipmentPackage> GetPackages(List<DorvaTor.ModelSTD.PRZEWOZNIK.UPS.PodpaczkaUps> podpaczki)
        {
            var result = new List<ShipmentPackage>();
            foreach (var pp in podpaczki)
            {
                var packaging = new PackagePackaging(pp.KodOpakowania);
                // Weight is formatted with the invariant culture and any comma is replaced by a
                // dot, so a weight of 2.5 is sent as "2.5".
                var package = new ShipmentPackage(packaging: packaging);
                package.PackageWeight = new PackagePackageWeight(new PackageWeightUnitOfMeasurement("KGS"), pp.Waga.ToString(CultureInfo.InvariantCulture).Replace(',', '.'));

                var unit = new DimensionsUnitOfMeasurement("CM");
                package.Dimensions = new PackageDimensions(unit, pp.Dlugosc.ToString(), pp.Szerokosc.ToString(), pp.Wysokosc.ToString());

                // Declared value is sent only when it is positive. A value of 150 produces
                // PackageServiceOptions with monetary value "150" in WalutaDeklarowanejWartosci,
                // while zero or a negative value leaves PackageServiceOptions unset.
                if(pp.DeklarowanaWartosc > 0)
                {
                    package.PackageServiceOptions = new PackagePackageServiceOptions();
                    package.PackageServiceOptions.DeclaredValue = new PackageServiceOptionsDeclaredValue(currencyCode: pp.WalutaDeklarowanejWartosci, monetaryValue: pp.DeklarowanaWartosc.ToString(CultureInfo.InvariantCulture).Replace(",", "."));
                }

                result.Add(package);
            }
            return result;
        }
        /// <summary>
        /// Returns an empty options object when uslugi is null. Cash on delivery is added only for
        /// a positive KwotaPobrania, and the document-return flag, the Saturday delivery flag and
        /// the notifications follow.
        /// </summary>
        private static ShipmentShipmentServiceOptions GetShipmentServiceOptiom( UslugiUps uslugi, MetodaEksportuEnum metoda)
        {
            var result = new ShipmentShipmentServiceOptions();

            if (uslugi == null)
            {
                return result;
            }

            if (uslugi.KwotaPobrania > 0)
            {
                // Access point shipments carry the amount in AccessPointCOD. Other methods use
                // COD, whose indicator is the integer value of FormatZwrotuPobrania as text, so an
                // enum value of 9 gives "9". Amounts use the invariant culture, so 99.5 is sent as
                // "99.5".
                if(metoda == MetodaEksportuEnum.UpsAccessPoint)
                {
                    result.AccessPointCOD = new ShipmentServiceOptionsAccessPointCOD
                    {
                        CurrencyCode = uslugi.WalutaPobrania,
                        MonetaryValue = uslugi.KwotaPobrania.ToString(CultureInfo.InvariantCulture)
                    };
                }
                else
                {
                    var codIndicator = ((int)uslugi.FormatZwrotuPobrania).ToString();
                    var codAmount = new CODCODAmount(currencyCode: uslugi.WalutaPobrania, monetaryValue: uslugi.KwotaPobrania.ToString(CultureInfo.InvariantCulture));

                    result.COD = new ShipmentServiceOptionsCOD(codIndicator, codAmount);
                }
            }

            // An empty string marks each option as requested, and null leaves it unset.
            result.ReturnOfDocumentIndicator = uslugi.ZwrotDokumentow ? String.Empty : null;
            result.SaturdayDeliveryIndicator = uslugi.DoreczenieWSobote ? String.Empty : null;

            var notyfikacje = GetNotyfikacje(uslugi);
            // Notification is assigned only when at least one notification was built; otherwise it
            // is not touched here.
            if (notyfikacje.Any())
            {
                result.Notification = notyfikacje;
            }

            return result;
        }
        /// <summary>
        /// Builds up to three e-mail notifications: ADL, QV exception and QV delivery, with codes
        /// "012", "7" and "8" in that order. Each gets the same locale ("POL", "97") and a single
        /// e-mail address taken as stored.
        /// </summary>
        private static List<ShipmentServiceOptionsNotification> GetNotyfikacje(UslugiUps uslugi)
        {
            var result = new List<ShipmentServiceOptionsNotification>();

            if (uslugi.PowiadomienieAdl)
            {
                var notyfikacja = new ShipmentServiceOptionsNotification(
                    notificationCode: "012", 
                    eMail: new NotificationEMail(new List<string> {uslugi.PowiadomienieAdlEmail})
                );

                // Only the ADL notification can also get a text message, and only when its phone
                // number is non-blank.
                if (!String.IsNullOrWhiteSpace(uslugi.PowiadomienieAdlTelefon))
                {
                    notyfikacja.TextMessage = new NotificationTextMessage(uslugi.PowiadomienieAdlTelefon);
                }

                notyfikacja.Locale = new NotificationLocale("POL", "97");
                result.Add(notyfikacja);
            }

            if (uslugi.PowiadomienieQvWyjatek)
            {
                var notyfikacja = new ShipmentServiceOptionsNotification(
                    notificationCode: "7", 
                    eMail: new NotificationEMail(
                        eMailAddress: new List<string> { uslugi.PowiadomienieQvWyjatekEmail }
                        )
                );
                notyfikacja.Locale = new NotificationLocale("POL", "97");
                result.Add(notyfikacja);
            }

            if (uslugi.PowiadomienieQvDoreczenie)
            {
                var notyfikacja = new ShipmentServiceOptionsNotification(
                    notificationCode: "8",
                    eMail: new NotificationEMail(
                      eMailAddress: new List<string> { uslugi.PowiadomienieQvDoreczenieEmail }
                      )
                );
                notyfikacja.Locale = new NotificationLocale("POL", "97");
                result.Add(notyfikacja);
            }

            return result;
        }
    }
}

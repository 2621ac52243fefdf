/*
 * Builds a UPS Ship service ShipmentRequest from a ListUps object, together with two flags that
 * control rating and tax options. DoShipment is the only public entry point. It builds the request
 * header, then fills the shipper, payment, recipient, access-point address, packages and service
 * options through private static helpers, and finally sets references, label format and the
 * optional indicators. Each helper builds one part from its own argument, and no state is shared
 * between calls. Most free-text fields are passed through UsunPolskieZnaki before they go into the
 * request.
 */
using DorvaTor.External.Ups.ApiShip;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace DorvaTor.External.Ups.KONWERTERY
{
    public static class ListUpsKonwerter
    {
        /// <summary>
        /// Returns a fully built request. listUps.Nadawca, Odbiorca and Podpaczki must be non-null,
        /// because the helpers dereference them without checks. The two bool flags only add fields:
        /// they never remove anything set earlier.
        /// </summary>
        public static ShipmentRequest DoShipment(ListUps listUps, bool czyStawkiNegocjowane, bool czyStawkiPodatku)
        {
            // WylaczWalidacjeAdresu picks the request option: true gives "nonvalidate", false
            // gives "validate".
            var result = new ShipmentRequest
            {
                Request = new RequestType
                {
                    RequestOption = new[] { listUps.WylaczWalidacjeAdresu ? "nonvalidate" : "validate" }
                },
                Shipment = new ShipmentType
                {
                    Shipper = GetShipper(listUps.Nadawca),
                    PaymentInformation = GetPaymentInfo(listUps),
                    ShipTo = GetShipTo(listUps.Odbiorca),
                }
            };

            // Only access-point shipments get an AlternateDeliveryAddress and indication code
            // "01", and PunktOdbioru must then be non-null. For every other MetodaEksportu both
            // fields stay unset.
            if (listUps.MetodaEksportu == MetodaEksportuEnum.UpsAccessPoint)
            {
                result.Shipment.AlternateDeliveryAddress = GetAlternateAddress(listUps.PunktOdbioru);
                result.Shipment.ShipmentIndicationType = new[] { new IndicationType { Code = "01" } };
            }

            result.Shipment.Package = GetPackages(listUps.Podpaczki);
            // The export method is passed on as well, because cash on delivery goes into
            // AccessPointCOD for access-point shipments and into COD otherwise.
            result.Shipment.ShipmentServiceOptions = GetShipmentServiceOptiom(listUps.Uslugi, listUps.MetodaEksportu);

            result.Shipment.Service = new ServiceType();
            result.Shipment.Service.Code = listUps.KodUslugi;
            result.Shipment.Description = listUps.Opis.UsunPolskieZnaki();

            List<ReferenceNumberType> reference = new List<ReferenceNumberType>();
            // Blank references are skipped, and the rest keep their order. The array therefore
            // holds zero, one or two entries, and it is empty rather than null when both
            // references are blank.
            if (!string.IsNullOrWhiteSpace(listUps.Referencja1))
                reference.Add(new ReferenceNumberType()
                {
                    Value = (listUps?.Referencja1 ?? string.Empty).UsunPolskieZnaki()
                });
            if (!string.IsNullOrWhiteSpace(listUps.Referencja2))
                reference.Add(new ReferenceNumberType()
                {
                    Value = (listUps?.Referencja2 ?? string.Empty).UsunPolskieZnaki()
                });
            result.Shipment.ReferenceNumber = reference.ToArray();

            result.LabelSpecification = new LabelSpecificationType();
            result.LabelSpecification.LabelImageFormat = new LabelImageFormatType();
            result.LabelSpecification.LabelImageFormat.Code = "GIF";



            // With negotiated rates requested, the indicator is "1"; otherwise
            // ShipmentRatingOptions is left null.
            if (czyStawkiNegocjowane)
            {
                result.Shipment.ShipmentRatingOptions = new RateInfoType();
                result.Shipment.ShipmentRatingOptions.NegotiatedRatesIndicator = "1";
            }

            if (czyStawkiPodatku)
            {
                result.Shipment.TaxInformationIndicator = "1";
            }

            return result;
        }



        /// <summary>
        /// Copies the access point's id, name and address. Only non-blank Adres1..Adres3 become
        /// address lines, in that order. For example, Adres1 "A", a blank Adres2 and Adres3 "C"
        /// give the two lines ["A", "C"].
        /// </summary>
        private static AlternateDeliveryAddressType GetAlternateAddress(PlacowkaUps punkt)
        {
            var result = new AlternateDeliveryAddressType();
            result.UPSAccessPointID = punkt.Id;
            result.Name = punkt.Nazwa;
            result.Address = new ADLAddressType();
            result.Address.CountryCode = punkt.KodKraju;
            result.Address.PostalCode = punkt.KodPocztowy;
            result.Address.City = punkt.Miasto;

            var listaAdresow = new List<string>();

            if (!string.IsNullOrWhiteSpace(punkt.Adres1))
                listaAdresow.Add(punkt.Adres1);
            if (!string.IsNullOrWhiteSpace(punkt.Adres2))
                listaAdresow.Add(punkt.Adres2);
            if (!string.IsNullOrWhiteSpace(punkt.Adres3))
                listaAdresow.Add(punkt.Adres3);

            result.Address.AddressLine = listaAdresow.ToArray();
            return result;
        }

        /// <summary>
        /// Creates a single shipment charge of type "01" billed to the shipper account
        /// Nadawca.Numer. This is the same number GetShipper uses as ShipperNumber.
        /// </summary>
        private static PaymentInfoType GetPaymentInfo(ListUps listUps)
        {
            return new PaymentInfoType()
            {
                ShipmentCharge = new[]
                {
                    new ShipmentChargeType()
                    {
                        BillShipper = new BillShipperType() { AccountNumber = listUps.Nadawca.Numer },
                        Type = "01"
                    }
                }
            };
        }

        /// <summary>
        /// Name, AttentionName and EMailAddress fall back to an empty string when null. Phone is
        /// set only when Telefon is non-blank. Adres and its Linia1..Linia3 are read directly, so
        /// Adres must be non-null.
        /// </summary>
        private static ShipToType GetShipTo(OdbiorcaUps odbiorca)
        {
            var result = new ShipToType()
            {
                Name = (odbiorca?.Nazwa ?? string.Empty).UsunPolskieZnaki(),
                AttentionName = (odbiorca?.Nazwisko ?? string.Empty).UsunPolskieZnaki(),
                EMailAddress = (odbiorca?.Email ?? string.Empty).UsunPolskieZnaki(),
            };
            if (!string.IsNullOrWhiteSpace(odbiorca.Telefon))
                result.Phone = new ShipPhoneType() { Number = odbiorca.Telefon };

            result.Address = new ShipToAddressType();
            // Always sends three address lines, blank ones included, unlike GetAlternateAddress,
            // which drops blank lines.
            result.Address.AddressLine = new[] { odbiorca.Adres.Linia1.UsunPolskieZnaki(), odbiorca.Adres.Linia2.UsunPolskieZnaki(), odbiorca.Adres.Linia3.UsunPolskieZnaki() };
            result.Address.CountryCode = odbiorca.Adres.KodKraju;
            result.Address.PostalCode = odbiorca.Adres.KodPocztowy;
            result.Address.City = (odbiorca.Adres?.Miasto ?? string.Empty).UsunPolskieZnaki();
            result.Address.StateProvinceCode = (odbiorca.Adres?.Stan ?? string.Empty).UsunPolskieZnaki();

            return result;
        }
        /// <summary>
        /// Phone is always created, even when Telefon is empty. Nazwa, Adres and Adres.Miasto have
        /// no null fallback here, unlike Numer, Email and Nazwisko.
        /// </summary>
        private static ShipperType GetShipper(NadawcaUps nadawca)
        {
            var result = new ShipperType()
            {
                ShipperNumber = (nadawca?.Numer ?? string.Empty).UsunPolskieZnaki(),
                EMailAddress = (nadawca?.Email ?? string.Empty).UsunPolskieZnaki(),
                Phone = new ShipPhoneType() { Number = nadawca.Telefon },
                Name = nadawca.Nazwa.UsunPolskieZnaki(),
                AttentionName = (nadawca?.Nazwisko ?? string.Empty).UsunPolskieZnaki()
            };
            result.Address = new ShipAddressType();
            result.Address.AddressLine = new[] { nadawca.Adres.Linia1.UsunPolskieZnaki(), nadawca.Adres.Linia2.UsunPolskieZnaki(), nadawca.Adres.Linia3.UsunPolskieZnaki() };
            result.Address.City = nadawca.Adres.Miasto.UsunPolskieZnaki();
            result.Address.PostalCode = nadawca.Adres.KodPocztowy;
            result.Address.CountryCode = nadawca.Adres.KodKraju;

            return result;
        }
        /// <summary>
        /// Produces one PackageType per PodpaczkaUps, in list order. Weight is sent in KGS and
        /// dimensions in CM.
        /// </summary>
        private static PackageType[] GetPackages(List<PodpaczkaUps> podpaczki)
        {
            var result = new List<PackageType>();

            foreach (var podpaczka in podpaczki)
            {
                var nowaPaczka = new PackageType();

                nowaPaczka.PackageWeight = new PackageWeightType()
                {
                    Weight = podpaczka.Waga.ToString(CultureInfo.InvariantCulture).Replace(',', '.'),
                    UnitOfMeasurement = new ShipUnitOfMeasurementType()
                    {
                        Code = "KGS"
                    }
                };

                nowaPaczka.Dimensions = new DimensionsType();
                nowaPaczka.Dimensions.UnitOfMeasurement = new ShipUnitOfMeasurementType { Code = "CM" };
                nowaPaczka.Dimensions.Length = podpaczka.Dlugosc.ToString();
                nowaPaczka.Dimensions.Height = podpaczka.Wysokosc.ToString();
                nowaPaczka.Dimensions.Width = podpaczka.Szerokosc.ToString();

                nowaPaczka.Packaging = new PackagingType();
                nowaPaczka.Packaging.Code = podpaczka.KodOpakowania;

                // Declared value is added only when it is above zero. Zero or a negative value
                // leaves PackageServiceOptions null. MonetaryValue has commas swapped for dots, so
                // 150,50 formatted in a comma culture becomes "150.50".
                if (podpaczka.DeklarowanaWartosc > 0.0M)
                {
                    nowaPaczka.PackageServiceOptions = new PackageServiceOptionsType();
                    nowaPaczka.PackageServiceOptions.DeclaredValue = new PackageDeclaredValueType()
                    {
                        CurrencyCode = podpaczka.WalutaDeklarowanejWartosci,
                        MonetaryValue = podpaczka.DeklarowanaWartosc.ToString().Replace(",", ".")

                    };
                }

                result.Add(nowaPaczka);
            }

            return result.ToArray();
        }
        /// <summary>
        /// Returns an empty options object, never null, when uslugi is null. Every other option is
        /// then left unset.
        /// </summary>
        private static ShipmentTypeShipmentServiceOptions GetShipmentServiceOptiom(UslugiUps uslugi, MetodaEksportuEnum metoda)
        {
            var result = new ShipmentTypeShipmentServiceOptions();
            if (uslugi == null)
                return result;
            // Cash on delivery is built only for a positive KwotaPobrania. The same comma-to-dot
            // conversion as the declared value applies, so 99,90 becomes "99.90".
            if (uslugi.KwotaPobrania > 0.0M)
            {
                if (metoda == MetodaEksportuEnum.UpsAccessPoint)
                    result.AccessPointCOD = new ShipmentServiceOptionsAccessPointCODType()
                    {
                        CurrencyCode = uslugi.WalutaPobrania,
                        MonetaryValue = uslugi.KwotaPobrania.ToString().Replace(',', '.')
                    };
                else
                {
                    result.COD = new CODType();
                    result.COD.CODAmount = new CurrencyMonetaryType();
                    result.COD.CODAmount.MonetaryValue = uslugi.KwotaPobrania.ToString().Replace(',', '.');
                    result.COD.CODAmount.CurrencyCode = uslugi.WalutaPobrania;
                    // CODFundsCode is the numeric value of the FormatZwrotuPobrania enum written
                    // as text. For example, an enum member with value 9 becomes "9".
                    result.COD.CODFundsCode = ((int)(uslugi.FormatZwrotuPobrania)).ToString();
                }
            }
            // Each indicator is an empty string when requested and null otherwise. The content is
            // always empty, so only whether the value is present separates the two cases.
            result.ReturnOfDocumentIndicator = uslugi.ZwrotDokumentow ? string.Empty : null;

            result.SaturdayDeliveryIndicator = uslugi.DoreczenieWSobote ? string.Empty : null;

            // Collects up to three notifications in a fixed order, with codes "012", "7" and "8".
            // Each uses locale language "POL" with dialect "97". An e-mail is attached only when
            // its address is non-blank.
            var notifications = new List<NotificationType>();
            if (uslugi.PowiadomienieAdl)
            {
                var notification = new NotificationType() { NotificationCode = "012" };
                if (!string.IsNullOrWhiteSpace(uslugi.PowiadomienieAdlEmail))
                    notification.EMail = new EmailDetailsType { EMailAddress = new[] { uslugi.PowiadomienieAdlEmail } };
                // Only the "012" notification can also carry a text-message phone number, and only
                // when PowiadomienieAdlTelefon is non-blank.
                if (!string.IsNullOrWhiteSpace(uslugi.PowiadomienieAdlTelefon))
                    notification.TextMessage = new ShipmentServiceOptionsNotificationTextMessageType() { PhoneNumber = uslugi.PowiadomienieAdlTelefon };
                notification.Locale = new LocaleType() { Language = "POL", Dialect = "97" };
                notifications.Add(notification);
            }
            if (uslugi.PowiadomienieQvWyjatek)
            {
                var notification = new NotificationType() { NotificationCode = "7" };
                if (!string.IsNullOrWhiteSpace(uslugi.PowiadomienieQvWyjatekEmail))
                    notification.EMail = new EmailDetailsType { EMailAddress = new[] { uslugi.PowiadomienieQvWyjatekEmail } };
                notification.Locale = new LocaleType() { Language = "POL", Dialect = "97" };
                notifications.Add(notification);
            }
            if (uslugi.PowiadomienieQvDoreczenie)
            {
                var notification = new NotificationType() { NotificationCode = "8" };
                if (!string.IsNullOrWhiteSpace(uslugi.PowiadomienieQvDoreczenieEmail))
                    notification.EMail = new EmailDetailsType { EMailAddress = new[] { uslugi.PowiadomienieQvDoreczenieEmail } };
                notification.Locale = new LocaleType() { Language = "POL", Dialect = "97" };
                notifications.Add(notification);
            }

            // When no notification is requested, Notification stays null instead of becoming an
            // empty array.
            if (notifications.Any())
                result.Notification = notifications.ToArray();

            return result;
        }
    }
}

/*
 * Tests the UPS REST conversions. ListUpsRestApiKonwerter.DoShipment builds the shipment request
 * from a ListUps, ShipResponseWrapperKonwerter.Parsuj reads the JSON answer, and
 * OdczytywanieBledow.Odczytaj turns an error body into text lines. List supplies a base list with
 * Polish letters, blank optional fields, two packages and a pickup point, so the tests can see
 * which fields are copied, cleaned or left out. DoShipment takes two flags and a sub-version
 * string. With both flags true the rating and tax indicators appear, and with both false they stay
 * null.
 */
using DorvaTor.External.UpsRest;
using DorvaTor.External.UpsRest.SHIPPMENT;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using PodpaczkaUps = DorvaTor.ModelSTD.PRZEWOZNIK.UPS.PodpaczkaUps;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.UpsRest.SHIPPMENT (003): a list becomes the ShipmentRequest of ZapiszList (shipper,
    /// recipient, packages, cash on delivery, access point, services, notifications); the carrier's answer and
    /// its error body are read into results and error lines.
    /// </summary>
    public class ExternalUpsRestTests
    {
        /// <summary>
        /// Base list in which Referencja2, the recipient's Linia2 and the phone are blank. The
        /// first package has dimensions but no declared value, and the second has the reverse. The
        /// pickup point is set whatever metoda is chosen.
        /// </summary>
        static ListUps List(MetodaEksportuEnum metoda = MetodaEksportuEnum.Ups)
        {
            var list = new ListUps { KodUslugi = "11", Opis = "Części łódź", Referencja1 = "ZAM/1", Referencja2 = " " };
            list.MetodaEksportu = metoda;
            list.Nadawca = new NadawcaUps { Numer = "A1B2C3", Email = "n@f.pl", Telefon = "111", Nazwa = "Nadawca", Adres = new AdresUps { Linia1 = "Prosta 1", KodKraju = "PL", KodPocztowy = "00-001", Miasto = "Warszawa" } };
            list.Odbiorca = new OdbiorcaUps { Nazwa = "Żaneta", Nazwisko = "Nowak", Telefon = "", Adres = new AdresUps { Linia1 = "Hauptstr. 1", Linia2 = " ", Linia3 = "Hof", KodKraju = "DE", KodPocztowy = "10115", Miasto = "Berlin", Stan = "BE" } };
            list.Podpaczki.Add(new PodpaczkaUps { KodOpakowania = "02", Waga = 2.5m, Dlugosc = 40, Szerokosc = 30, Wysokosc = 20 });
            list.Podpaczki.Add(new PodpaczkaUps { KodOpakowania = "02", Waga = 1m, DeklarowanaWartosc = 99.5m, WalutaDeklarowanejWartosci = "EUR" });
            list.PunktOdbioru = new PlacowkaUps { Id = "U123", Nazwa = "Kiosk", Adres1 = "Rynek 2", Miasto = "Opole", KodPocztowy = "45-001", KodKraju = "PL" };
            return list;
        }

        [Fact]
        public void DoShipment_PrzenosiStronyPaczkiIPlatnoscNadawcy()
        {
            // Both flags are false, and the sub-version 2205 is copied to Request.SubVersion.
            var r = ListUpsRestApiKonwerter.DoShipment(List(), false, false, "2205").ShipmentRequest;
            var s = r.Shipment;

            // Address validation is on by default (validate), and the label is GIF on 6 by 4
            // stock.
            Assert.Equal(new[] { "validate", "2205", "GIF", "6", "4" }, new[] { r.Request.RequestOption, r.Request.SubVersion, r.LabelSpecification.LabelImageFormat.Code, r.LabelSpecification.LabelStockSize.Height, r.LabelSpecification.LabelStockSize.Width });
            Assert.Equal(new[] { "A1B2C3", "Nadawca", "111", "Warszawa", "00-001", "PL", "Prosta 1" }, new[] { s.Shipper.ShipperNumber, s.Shipper.Name, s.Shipper.Phone.Number, s.Shipper.Address.City, s.Shipper.Address.PostalCode, s.Shipper.Address.CountryCode, string.Join("|", s.Shipper.Address.AddressLine) });
            // Diacritics are dropped, so Żaneta becomes Zaneta. The blank Linia2 is skipped,
            // leaving two address lines, and the surname goes to AttentionName.
            Assert.Equal(new[] { "Zaneta", "Nowak", "Hauptstr. 1|Hof", "Berlin", "10115", "BE", "DE" }, new[] { s.ShipTo.Name, s.ShipTo.AttentionName, string.Join("|", s.ShipTo.Address.AddressLine), s.ShipTo.Address.City, s.ShipTo.Address.PostalCode, s.ShipTo.Address.StateProvinceCode, s.ShipTo.Address.CountryCode });
            // An empty recipient phone gives no Phone object.
            Assert.Null(s.ShipTo.Phone);
            // The description also loses its diacritics, and the blank Referencja2 writes no
            // second reference number.
            Assert.Equal(new[] { "11", "Czesci lodz", "ZAM/1" }, new[] { s.Service.Code, s.Description, Assert.Single(s.ReferenceNumber).Value });
            var oplata = Assert.Single(s.PaymentInformation.ShipmentCharge);
            // The charge is type 01 and is billed to the shipper's own number.
            Assert.Equal(new[] { "01", "A1B2C3" }, new[] { oplata.Type, oplata.BillShipper.AccountNumber });
            // Weight is in KGS and sizes in CM, written as strings with a dot, for example 2.5.
            Assert.Equal(new[] { "02", "KGS", "2.5", "CM", "40", "30", "20" }, new[] { s.Package[0].Packaging.Code, s.Package[0].PackageWeight.UnitOfMeasurement.Code, s.Package[0].PackageWeight.Weight, s.Package[0].Dimensions.UnitOfMeasurement.Code, s.Package[0].Dimensions.Length, s.Package[0].Dimensions.Width, s.Package[0].Dimensions.Height });
            // Only a package with a declared value gets PackageServiceOptions.
            Assert.Null(s.Package[0].PackageServiceOptions);
            Assert.Equal(new[] { "EUR", "99.5" }, new[] { s.Package[1].PackageServiceOptions.DeclaredValue.CurrencyCode, s.Package[1].PackageServiceOptions.DeclaredValue.MonetaryValue });
            // With metoda Ups the pickup point is not used, and no COD is written without an
            // amount.
            Assert.Null(s.AlternateDeliveryAddress);
            Assert.Null(s.ShipmentServiceOptions.COD);
            // With both flags false, neither indicator is written.
            Assert.Null(s.ShipmentRatingOptions);
            Assert.Null(s.TaxInformationIndicator);
        }

        [Theory]
        [InlineData(MetodaEksportuEnum.Ups, FormaZwrotuPobraniaUps.Cash, "1")]
        [InlineData(MetodaEksportuEnum.Ups, FormaZwrotuPobraniaUps.Check, "9")]
        [InlineData(MetodaEksportuEnum.UpsAccessPoint, FormaZwrotuPobraniaUps.Check, null)]
        public void DoShipment_PobranieCodAlboAccessPointCodZPunktemOdbioru(MetodaEksportuEnum metoda, FormaZwrotuPobraniaUps forma, string kodFunduszy)
        {
            var list = List(metoda);
            list.Uslugi.KwotaPobrania = 150.5m;
            list.Uslugi.WalutaPobrania = "PLN";
            list.Uslugi.FormatZwrotuPobrania = forma;

            var s = ListUpsRestApiKonwerter.DoShipment(list, true, true, "2205").ShipmentRequest.Shipment;

            var o = s.ShipmentServiceOptions;
            // Ups with Cash gives funds code 1 and Ups with Check gives 9, while UpsAccessPoint
            // writes no COD whatever the form.
            Assert.Equal(kodFunduszy, o.COD?.CODFundsCode);
            // The amount 150.5 and its currency go to COD for Ups, or to AccessPointCOD for the
            // access point.
            Assert.Equal(new[] { "PLN", "150.5" }, kodFunduszy != null ? new[] { o.COD.CODAmount.CurrencyCode, o.COD.CODAmount.MonetaryValue } : new[] { o.AccessPointCOD.CurrencyCode, o.AccessPointCOD.MonetaryValue });
            Assert.Equal(kodFunduszy == null, o.AccessPointCOD != null);
            // Only UpsAccessPoint copies the pickup point into AlternateDeliveryAddress, using its
            // id as KnownLocationId and indication type 01. In the other cases all five values are
            // null.
            Assert.Equal(kodFunduszy == null ? new[] { "U123", "Kiosk", "Rynek 2", "PL", "01" } : new string[] { null, null, null, null, null },
                new[] { s.AlternateDeliveryAddress?.KnownLocationId, s.AlternateDeliveryAddress?.Name, s.AlternateDeliveryAddress?.Address.AddressLine.Single(), s.AlternateDeliveryAddress?.Address.CountryCode, s.ShipmentIndicationType?.Single().Code });
            // With both flags true, both indicators are 1 in all three cases.
            Assert.Equal(new[] { "1", "1" }, new[] { s.ShipmentRatingOptions.NegotiatedRatesIndicator, s.TaxInformationIndicator });
        }

        [Fact]
        public void DoShipment_UslugiIPowiadomieniaWKolejnosci()
        {
            var list = List();
            var u = list.Uslugi;
            u.ZwrotDokumentow = true;
            u.PowiadomienieAdl = true; u.PowiadomienieAdlEmail = "a@o.pl"; u.PowiadomienieAdlTelefon = "600";
            u.PowiadomienieQvDoreczenie = true; u.PowiadomienieQvDoreczenieEmail = "d@o.pl";
            list.WylaczWalidacjeAdresu = true;

            var r = ListUpsRestApiKonwerter.DoShipment(list, false, false, "2205").ShipmentRequest;

            var o = r.Shipment.ShipmentServiceOptions;
            // ReturnOfDocumentIndicator is sent as an empty string, the unset Saturday delivery
            // stays null, and WylaczWalidacjeAdresu switches the option to nonvalidate.
            Assert.Equal(new[] { "", null, "nonvalidate" }, new[] { o.ReturnOfDocumentIndicator, o.SaturdayDeliveryIndicator, r.Request.RequestOption });
            // Each notification is shown as code:email:phone:language. ADL gives 012 with both
            // email and phone, and QV delivery gives 8 with no text message; both use POL and come
            // in this order.
            Assert.Equal(new[] { "012:a@o.pl:600:POL", "8:d@o.pl::POL" }, o.Notification.Select(n => n.NotificationCode + ":" + n.EMail.EMailAddress.Single() + ":" + n.TextMessage?.PhoneNumber + ":" + n.Locale.Language));
        }

        [Fact]
        public void Parsuj_PojedynczaPaczkaIAlertStajaSieListami()
        {
            // Response.Alert and PackageResults arrive here as single objects, not arrays.
            var odp = ShipResponseWrapperKonwerter.Parsuj(@"{""ShipmentResponse"":{""Response"":{""ResponseStatus"":{""Code"":""1"",""Description"":""Success""},""Alert"":{""Code"":""129001"",""Description"":""Adres poprawiony""}},
                ""ShipmentResults"":{""ShipmentIdentificationNumber"":""1Z999"",""PackageResults"":{""TrackingNumber"":""1Z999A"",""ShippingLabel"":{""ImageFormat"":{""Code"":""GIF""},""GraphicImage"":""R0lG""}}}}}").ShipmentResponse;

            // Parsuj still exposes each of them as a one-element list.
            Assert.Equal(new[] { "1", "129001", "1Z999", "1Z999A", "GIF" }, new[] { odp.Response.ResponseStatus.Code, Assert.Single(odp.Response.Alert).Code, odp.ShipmentResults.ShipmentIdentificationNumber, Assert.Single(odp.ShipmentResults.PackageResults).TrackingNumber, odp.ShipmentResults.PackageResults[0].ShippingLabel.ImageFormat.Code });
        }

        [Theory]
        [InlineData(@"{""response"":{""errors"":[{""code"":""120802"",""message"":""Address Validation Error""},{""code"":""9"",""message"":""X""}]}}", "120802: Address Validation Error|9: X")]
        [InlineData(@"{""response"":{""errors"":[]}}", "Brak błędów w obiekcie odpowiedzi")]
        [InlineData("<html>502</html>", "CYVATRO: Błąd przy próbie odczytania komunikatu:*|<html>502</html>")]
        public void OdczytywanieBledow_KazdyBladLiniaKodKomunikat(string odpowiedz, string oczekiwane)
        {
            // Two errors give two code: message lines. An empty errors array gives one fixed line.
            // A body that is not this JSON gives a read-error line followed by the raw body.
            var linie = OdczytywanieBledow.Odczytaj(odpowiedz);

            // Expected lines are split on |, and a trailing * marks a line that is checked by its
            // start only.
            var wzor = oczekiwane.Split('|');
            Assert.Equal(wzor.Length, linie.Count);
            for (int i = 0; i < wzor.Length; i++)
            {
                // The actual line is passed as the failure message, so a mismatch shows what was
                // produced.
                Assert.True(wzor[i].EndsWith("*") ? linie[i].StartsWith(wzor[i].TrimEnd('*')) : linie[i] == wzor[i], linie[i]);
            }
        }
    }
}

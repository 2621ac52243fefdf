/*
 * Checks three conversions of the UPS integration: ListUpsKonwerter.DoShipment turning a ListUps
 * into a Ship request, UpsApiService.ZapiszList refusing a service the account lacks, and
 * LocatorKonwerter.GetPlacowka reading one drop location. Each test starts from the same sample
 * list made by List, changes only the fields it examines and reads the converted request. The two
 * boolean arguments of DoShipment turn on negotiated rates and tax information. The expected
 * values show diacritics stripped from the shipper's fields, the attention name, the description
 * and the references, while the recipient's name keeps its letters.
 */
using DorvaTor.External.Ups;
using DorvaTor.External.Ups.KONWERTERY;
using DorvaTor.External.Ups.Locator;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Ups (023): a list becomes the Ship request (shipper and payer, recipient or access point,
    /// parcels with weights, dimensions and declared values, cash on delivery, services); a service the account
    /// does not allow stops the list before sending; the Locator answer becomes access points.
    /// </summary>
    public class ExternalUpsTests
    {
        /// <summary>
        /// The first parcel has dimensions and no declared value, and the second has the reverse,
        /// so one conversion covers both branches of package mapping; metoda decides between
        /// courier delivery and delivery to an access point.
        /// </summary>
        static ListUps List(MetodaEksportuEnum metoda = MetodaEksportuEnum.Ups)
        {
            // Service code 11 is the one that the ZapiszList test finds missing from the account's
            // list for the recipient's country.
            var list = new ListUps { MetodaEksportu = metoda, KodUslugi = "11", Opis = "Części", Referencja1 = "FV/1", Referencja2 = "Zamówienie 2" };
            list.Nadawca = new NadawcaUps { Numer = "A1B2C3", Nazwa = "Łódzka Hurtownia", Nazwisko = "Jan", Email = "h@h.pl", Telefon = "111", Adres = new AdresUps { Linia1 = "Źródlana 1", KodKraju = "PL", KodPocztowy = "90-001", Miasto = "Łódź" } };
            list.Odbiorca = new OdbiorcaUps { Nazwa = "Müller GmbH", Nazwisko = "Żaneta", Email = "m@m.de", Telefon = "+49 1", Adres = new AdresUps { Linia1 = "Hauptstr. 1", Linia2 = "Hof", KodKraju = "DE", KodPocztowy = "10115", Miasto = "Berlin", Stan = "BE" } };
            list.Podpaczki = new List<PodpaczkaUps>
            {
                new PodpaczkaUps { Waga = 2.5m, Dlugosc = 40, Szerokosc = 30, Wysokosc = 20, KodOpakowania = "02" },
                new PodpaczkaUps { Waga = 12m, KodOpakowania = "02", DeklarowanaWartosc = 150.5m, WalutaDeklarowanejWartosci = "PLN" }
            };
            return list;
        }

        [Fact]
        public void DoShipment_PrzenosiStronyPlatnikaUslugeIPaczki()
        {
            // Both flags are false, so the request carries no rating options and no tax indicator,
            // as the last assert of this test shows.
            var r = ListUpsKonwerter.DoShipment(List(), false, false);
            var s = r.Shipment;

            // The option stays "validate" because WylaczWalidacjeAdresu is left false.
            Assert.Equal(new[] { "validate" }, r.Request.RequestOption);
            Assert.Equal(new[] { "A1B2C3", "Lodzka Hurtownia", "Jan", "111", "Lodz", "90-001", "PL" }, new[] { s.Shipper.ShipperNumber, s.Shipper.Name, s.Shipper.AttentionName, s.Shipper.Phone.Number, s.Shipper.Address.City, s.Shipper.Address.PostalCode, s.Shipper.Address.CountryCode });
            // The shipper has only Linia1, yet AddressLine is padded to three entries with empty
            // strings rather than shortened.
            Assert.Equal(new[] { "Zrodlana 1", "", "" }, s.Shipper.Address.AddressLine);
            // One charge only, of type "01", billed to the shipper's own account number.
            Assert.Equal(new[] { "01", "A1B2C3" }, new[] { s.PaymentInformation.ShipmentCharge.Single().Type, s.PaymentInformation.ShipmentCharge[0].BillShipper.AccountNumber });
            Assert.Equal(new[] { "Müller GmbH", "Zaneta", "m@m.de", "+49 1", "Berlin", "10115", "DE", "BE" }, new[] { s.ShipTo.Name, s.ShipTo.AttentionName, s.ShipTo.EMailAddress, s.ShipTo.Phone.Number, s.ShipTo.Address.City, s.ShipTo.Address.PostalCode, s.ShipTo.Address.CountryCode, s.ShipTo.Address.StateProvinceCode });
            Assert.Equal(new[] { "Hauptstr. 1", "Hof", "" }, s.ShipTo.Address.AddressLine);
            Assert.Equal(new[] { "11", "Czesci", "GIF" }, new[] { s.Service.Code, s.Description, r.LabelSpecification.LabelImageFormat.Code });
            Assert.Equal(new[] { "FV/1", "Zamowienie 2" }, s.ReferenceNumber.Select(x => x.Value));
            Assert.Equal(2, s.Package.Length);
            var p = s.Package[0];
            // The decimal 2.5m is written as "2.5" with a dot, and the units are kilograms and
            // centimetres.
            Assert.Equal(new[] { "2.5", "KGS", "40", "30", "20", "CM", "02" }, new[] { p.PackageWeight.Weight, p.PackageWeight.UnitOfMeasurement.Code, p.Dimensions.Length, p.Dimensions.Width, p.Dimensions.Height, p.Dimensions.UnitOfMeasurement.Code, p.Packaging.Code });
            // A parcel with no declared value gets no PackageServiceOptions object at all, not an
            // empty one.
            Assert.Null(p.PackageServiceOptions);
            Assert.Equal(new[] { "150.5", "PLN" }, new[] { s.Package[1].PackageServiceOptions.DeclaredValue.MonetaryValue, s.Package[1].PackageServiceOptions.DeclaredValue.CurrencyCode });
            Assert.Null(s.AlternateDeliveryAddress);
            // With Uslugi left unset, ShipmentServiceOptions still exists, since it is read
            // without a null check, but COD, notifications and return of documents are all null.
            Assert.Null(s.ShipmentServiceOptions.COD ?? (object)s.ShipmentServiceOptions.Notification ?? s.ShipmentServiceOptions.ReturnOfDocumentIndicator);
            Assert.Null(s.ShipmentRatingOptions ?? (object)s.TaxInformationIndicator);
        }

        /// <summary>
        /// oczekiwane encodes the branch: null means no COD of any kind, "1" and "9" are the
        /// courier COD funds codes for cash and check, and "AP" means AccessPointCOD, which carries
        /// no funds code.
        /// </summary>
        [Theory]
        [InlineData(MetodaEksportuEnum.Ups, 0, FormaZwrotuPobraniaUps.Cash, null)]
        [InlineData(MetodaEksportuEnum.Ups, 99.5, FormaZwrotuPobraniaUps.Cash, "1")]
        [InlineData(MetodaEksportuEnum.Ups, 99.5, FormaZwrotuPobraniaUps.Check, "9")]
        [InlineData(MetodaEksportuEnum.UpsAccessPoint, 99.5, FormaZwrotuPobraniaUps.Cash, "AP")]
        public void DoShipment_PobranieKurierskieAlboWPunkcie(MetodaEksportuEnum metoda, double kwota, FormaZwrotuPobraniaUps forma, string oczekiwane)
        {
            var list = List(metoda);
            // Attribute arguments cannot be decimal, so the amount arrives as a double; 99.5
            // converts exactly and is expected back as "99.5".
            list.Uslugi = new UslugiUps { KwotaPobrania = (decimal)kwota, WalutaPobrania = "EUR", FormatZwrotuPobrania = forma };

            var o = ListUpsKonwerter.DoShipment(list, false, false).Shipment.ShipmentServiceOptions;

            // When the amount is 0, or the method is courier, AccessPointCOD must be null; only
            // the access point case expects amount and currency there.
            Assert.Equal(oczekiwane == "AP" ? new[] { "99.5", "EUR" } : null, o.AccessPointCOD == null ? null : new[] { o.AccessPointCOD.MonetaryValue, o.AccessPointCOD.CurrencyCode });
            Assert.Equal(oczekiwane == "1" || oczekiwane == "9" ? new[] { "99.5", "EUR", oczekiwane } : null, o.COD == null ? null : new[] { o.COD.CODAmount.MonetaryValue, o.COD.CODAmount.CurrencyCode, o.COD.CODFundsCode });
        }

        [Fact]
        public void DoShipment_PunktOdbioruDajeAdresAlternatywnyBezPustychLinii()
        {
            var list = List(MetodaEksportuEnum.UpsAccessPoint);
            // Adres2 holds only a space, to check that blank lines are dropped.
            list.PunktOdbioru = new PlacowkaUps { Id = "U1234", Nazwa = "Kiosk", Adres1 = "Rynek 1", Adres2 = " ", Adres3 = "lok. 2", KodKraju = "PL", KodPocztowy = "00-002", Miasto = "Warszawa" };

            var s = ListUpsKonwerter.DoShipment(list, false, false).Shipment;

            var a = s.AlternateDeliveryAddress;
            Assert.Equal(new[] { "U1234", "Kiosk", "PL", "00-002", "Warszawa" }, new[] { a.UPSAccessPointID, a.Name, a.Address.CountryCode, a.Address.PostalCode, a.Address.City });
            // Unlike the shipper's padded three lines, the access point address drops the
            // whitespace-only Adres2 and keeps two lines.
            Assert.Equal(new[] { "Rynek 1", "lok. 2" }, a.Address.AddressLine);
            // Delivery to an access point adds exactly one shipment indication of type "01".
            Assert.Equal("01", s.ShipmentIndicationType.Single().Code);
        }

        [Fact]
        public void DoShipment_UslugiIPowiadomienia()
        {
            var list = List();
            // The exception notification is switched on but given an e-mail of only a space.
            list.Uslugi = new UslugiUps { ZwrotDokumentow = true, DoreczenieWSobote = true, PowiadomienieAdl = true, PowiadomienieAdlEmail = "a@o.de", PowiadomienieAdlTelefon = "+49 2", PowiadomienieQvWyjatek = true, PowiadomienieQvWyjatekEmail = " ", PowiadomienieQvDoreczenie = true, PowiadomienieQvDoreczenieEmail = "d@o.de" };

            var o = ListUpsKonwerter.DoShipment(list, false, false).Shipment.ShipmentServiceOptions;

            // A switched-on indicator is an empty string; a switched-off one is null, as in the
            // first test.
            Assert.Equal(new[] { "", "" }, new[] { o.ReturnOfDocumentIndicator, o.SaturdayDeliveryIndicator });
            // The order of notifications is ADL "012", exception "7", delivery "8"; the exception
            // entry is still created although its e-mail is blank.
            Assert.Equal(new[] { "012", "7", "8" }, o.Notification.Select(x => x.NotificationCode));
            // The blank e-mail leaves that entry's EMail null instead of holding an empty address.
            Assert.Equal(new[] { "a@o.de", null, "d@o.de" }, o.Notification.Select(x => x.EMail?.EMailAddress.Single()));
            // Only the ADL notification carries a phone number, as a text message.
            Assert.Equal(new[] { "+49 2", null, null }, o.Notification.Select(x => x.TextMessage?.PhoneNumber));
        }

        [Theory]
        [InlineData(false, false, false, "validate", null, null)]
        [InlineData(true, true, true, "nonvalidate", "1", "1")]
        public void DoShipment_WalidacjaAdresuStawkiNegocjowaneIPodatek(bool wylaczWalidacje, bool negocjowane, bool podatek, string opcja, string wskaznikStawek, string wskaznikPodatku)
        {
            var list = List();
            list.WylaczWalidacjeAdresu = wylaczWalidacje;
            // A whitespace-only first reference is dropped, so only the second reference should
            // remain.
            list.Referencja1 = " ";

            var r = ListUpsKonwerter.DoShipment(list, negocjowane, podatek);

            // Turning off address validation changes the request option from "validate" to
            // "nonvalidate".
            Assert.Equal(new[] { opcja }, r.Request.RequestOption);
            // The two DoShipment flags set the negotiated rates indicator and the tax indicator to
            // "1"; when false, both stay null.
            Assert.Equal(new[] { wskaznikStawek, wskaznikPodatku }, new[] { r.Shipment.ShipmentRatingOptions?.NegotiatedRatesIndicator, r.Shipment.TaxInformationIndicator });
            Assert.Equal(new[] { "Zamowienie 2" }, r.Shipment.ReferenceNumber.Select(x => x.Value));
        }

        [Fact]
        public void ZapiszList_UslugaNiedozwolonaDlaKrajuZatrzymujeListPrzedWyslaniem()
        {
            // The account allows only service 65 for DE and has no access point services, while
            // the sample list asks for 11 to a DE recipient.
            var konto = new KontoUps { DostepneUslugi = new List<UslugaNaKraj> { new UslugaNaKraj { KodKraju = "DE", KodUslugi = "65" } }, DostepneUslugiAccessPoint = new List<UslugaNaKraj>() };

            var stan = new UpsApiService(konto).ZapiszList(List());

            // The list ends in the internal-verification state, with a single error that names
            // both the service and the country.
            Assert.Equal(StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna, stan.Status);
            Assert.Equal(new[] { "PP2: Usługa 11 nie jest dozwolona dla kraju: DE" }, stan.Bledy);
        }

        [Theory]
        [InlineData("\"Rynek 1\"", "Rynek 1", null, null)]
        [InlineData("[\"A\",\"B\",\"C\",\"D\"]", "A", "B", "C")]
        public void GetPlacowka_OdpowiedzLocatoraDajePunktZLiniamiAdresu(string linie, string adres1, string adres2, string adres3)
        {
            // AddressLine is spliced in either as one JSON string or as an array of four strings,
            // because the locator answer may use either shape.
            var json = "{\"LocatorResponse\":{\"Response\":{\"ResponseStatusCode\":\"1\"},\"SearchResults\":{\"DropLocation\":[{\"AddressKeyFormat\":{\"ConsigneeName\":\"Kiosk\",\"AddressLine\":" + linie
                + ",\"PoliticalDivision2\":\"Warszawa\",\"PostcodePrimaryLow\":\"00-002\",\"CountryCode\":\"PL\"},\"AccessPointInformation\":{\"PublicAccessPointID\":\"U1234\"}}]}}}";
            var odpowiedz = Serializacja.DeSerializeObjectFromJsonString<LocatorResponseRoot>(json);

            var p = LocatorKonwerter.GetPlacowka(odpowiedz.LocatorResponse.SearchResults.DropLocation.Single());

            // A single string fills only Adres1; from four lines the first three are kept, and the
            // fourth has no field to go into.
            Assert.Equal(new[] { "U1234", "Kiosk", adres1, adres2, adres3, "Warszawa", "00-002", "PL" }, new[] { p.Id, p.Nazwa, p.Adres1, p.Adres2, p.Adres3, p.Miasto, p.KodPocztowy, p.KodKraju });
        }
    }
}

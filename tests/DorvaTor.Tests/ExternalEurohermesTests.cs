/*
 * Checks ListEurohermesKonwerter, which turns a ListEurohermes into the broker's shipment request.
 * It also checks the reading side: deserialising an AddShipmentResponse,
 * NadawcaEurohermesKonwerter on its shipper, and BledyEurohermes.GetOpisy on its error data. List
 * builds a company receiver with one parcel, cash on delivery and zero insurance, and its two
 * parameters let theories switch the export method and parcel type. One test calls
 * KomunikacjaEurohermes.GET against a port with nothing listening to see the failure reported
 * through the out flag.
 */
using DorvaTor.External.Eurohermes;
using DorvaTor.External.Eurohermes.KONWERTERY;
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Eurohermes (018): a list turned into the broker's shipment request, and the broker's answer read back.
    /// </summary>
    [Collection(LogujacePrzewoznicy.Nazwa)]
    public class ExternalEurohermesTests
    {
        static ListEurohermes List(MetodaEksportuEnum metoda = MetodaEksportuEnum.EurohermesDhl, TypPaczkiEurohermes typ = TypPaczkiEurohermes.Paczka)
        {
            return new ListEurohermes
            {
                MetodaEksportu = metoda,
                Nadawca = new NadawcaEurohermes { Id = 42 },
                Odbiorca = new OdbiorcaEurohermes
                {
                    Typ = TypKontrahentaEurohermes.Firma, NazwaFirmy = "ACME",
                    Adres = new AdresEurohermes { NazwaUlicy = "Hauptstr.", KodPocztowy = "10115", Miejscowosc = "Berlin", KodKraju = "DE" },
                    Kontakt = new KontaktEurohermes { Email = "a@b.de" }
                },
                Paczka = new PaczkaEurohermes { Typ = typ, Waga = 1.25m, Dlugosc = 30, Szerokosc = 20, Wysokosc = 5 },
                KwotaPobrania = 15.5m, WalutaPobrania = "EUR", KwotaUbezpieczenia = 0, WalutaUbezpieczenia = "EUR"
            };
        }

        [Fact]
        public void Get_SerwerNieosiagalnyToBladZFlaga()
        {
            // Binding to port 0 lets the system pick a free port. Stopping the listener right away
            // leaves that port closed, so the GET below fails to connect without needing any
            // outside server.
            var nasluch = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            nasluch.Start();
            int port = ((System.Net.IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();

            // GET does not throw on a connection failure: it sets czyBlad and returns non-empty
            // text.
            string odpowiedz = new DorvaTor.External.InPost.ShipX.MODEL.KomunikacjaEurohermes("t").GET($"http://127.0.0.1:{port}/shipments", out bool czyBlad);

            Assert.True(czyBlad);
            Assert.False(string.IsNullOrEmpty(odpowiedz));
        }

        [Fact]
        public void Konwertuj_ListNaShipmentRequest()
        {
            var request = ListEurohermesKonwerter.Konwertuj(List());

            Assert.Equal(42, request.shipperId);
            // EurohermesDhl maps to provider id 1.
            Assert.Equal(1, request.provider.id);
            Assert.Equal("company", request.receiver.type);
            Assert.Equal("ACME", request.receiver.companyName);
            // Unset receiver text fields go out as "" rather than null, as firstname, district and
            // description show.
            Assert.Equal("", request.receiver.firstname);
            Assert.Equal("DE", request.receiver.identityAddress.originCountryISOCode);
            Assert.Equal("", request.receiver.identityAddress.district);
            Assert.Equal("a@b.de", request.receiver.identityCommunication.email);
            // Paczka maps to packageType "PK"; the weight stays a decimal in kilograms and the
            // sizes are whole centimetres.
            Assert.Equal(("PK", 1.25m, 30, 20, 5), (request.item.packageType, request.item.weightInKg, request.item.lengthInCm, request.item.widthInCm, request.item.heightInCm));
            Assert.Equal((15.5m, "EUR"), (request.details.codAmount, request.details.codCurrency));
            // With a zero insurance amount the currency is expected to be null, even though
            // WalutaUbezpieczenia is set on the list.
            Assert.Equal((0m, null), (request.details.insuranceAmount, request.details.insuranceCurrency));
            Assert.Equal("", request.description);
        }

        [Theory]
        [InlineData(MetodaEksportuEnum.EurohermesRoyalMail24Tracked, 2, "RML24T")]
        [InlineData(MetodaEksportuEnum.EurohermesDhlRetour, 11, "DHL")]
        public void Konwertuj_MetodaWybieraUslugePrzewoznika(MetodaEksportuEnum metoda, int id, string typ)
        {
            var provider = ListEurohermesKonwerter.Konwertuj(List(metoda)).provider;

            Assert.Equal((id, typ), (provider.id, provider.type));
        }

        [Theory]
        [InlineData(TypPaczkiEurohermes.Koperta, TypKontrahentaEurohermes.Osoba, "ENVELOPE", "person")]
        [InlineData(TypPaczkiEurohermes.Inna, TypKontrahentaEurohermes.Nieznany, "OTHER", null)]
        public void Konwertuj_TypPaczkiITypOdbiorcy(TypPaczkiEurohermes paczka, TypKontrahentaEurohermes odbiorca, string packageType, string type)
        {
            var list = List(typ: paczka);
            list.Odbiorca.Typ = odbiorca;

            var request = ListEurohermesKonwerter.Konwertuj(list);

            Assert.Equal((packageType, type), (request.item.packageType, request.receiver.type));
        }

        [Fact]
        public void Konwertuj_NieobslugiwanaMetodaLubPaczkaPrzerywa()
        {
            Assert.Throws<InvalidOperationException>(() => ListEurohermesKonwerter.Konwertuj(List(MetodaEksportuEnum.FedEx)));
            // Casting 9 gives a value outside the enum's named members, which the converter
            // rejects just like an unmapped export method.
            Assert.Throws<InvalidOperationException>(() => ListEurohermesKonwerter.Konwertuj(List(typ: (TypPaczkiEurohermes)9)));
        }

        [Fact]
        public void Odpowiedz_NadawcaZUtworzonegoListu()
        {
            // The shipper type "person" is read back as Osoba. identityAddress has no street, and
            // NazwaUlicy is expected as "".
            var odpowiedz = "{\"data\":{\"shipments\":[{\"shipment\":{\"id\":7,\"trackingNumber\":\"JJD1\",\"shipper\":{\"companyName\":\"Sklep\",\"type\":\"person\","
                + "\"identityAddress\":{\"city\":\"Poznań\",\"originCountryISOCode\":\"PL\"},\"identityCommunication\":{\"phone\":\"600\"},\"identityBank\":{\"iban\":\"PL1\"}}}}]}}";

            var shipper = odpowiedz.DeSerializeObjectFromJsonString<AddShipmentResponse>().data.shipments[0].shipment.shipper;
            var nadawca = NadawcaEurohermesKonwerter.Konwertuj(shipper);

            Assert.Equal(TypKontrahentaEurohermes.Osoba, nadawca.Typ);
            Assert.Equal(("Poznań", "PL", ""), (nadawca.Adres.Miejscowosc, nadawca.Adres.KodKraju, nadawca.Adres.NazwaUlicy));
            Assert.Equal("600", nadawca.Kontakt.Telefon);
            Assert.Equal("PL1", nadawca.KontoBankowe.Iban);
        }

        [Fact]
        public void Bledy_OpisyZSzczegolowOdpowiedzi()
        {
            // Nested objects only: Mono's JavaScriptSerializer leaves arrays under a dynamic member as ArrayList, which GetOpisy skips.
            var odpowiedz = "{\"data\":{\"shipments\":[{\"statusCode\":422,\"errorResponse\":{\"data\":{\"receiver\":{\"identityAddress\":{\"zipNumber\":\"invalid\"}},\"item\":\"too heavy\"}}}]}}";

            var blad = odpowiedz.DeSerializeObjectFromJsonString<AddShipmentResponse>().data.shipments[0].errorResponse;

            // Each path of nested keys that ends in a text value becomes one line joined with " -
            // ", in the order the keys appear.
            Assert.Equal(new[] { "receiver - identityAddress - zipNumber - invalid", "item - too heavy" }, BledyEurohermes.GetOpisy(blad.data));
        }
    }
}

/*
 * Tests ShipmentKonwerter.Get, which turns a ListGlsDe into a shipment request object, and
 * GlsDeApiService.ZapiszList. The conversion tests build lists with List(uslugi) and check text
 * formats, service order, and which members come out null or empty. For the booking tests,
 * WebRequest.RegisterPrefix routes requests for the service's https prefix through Przekierowanie,
 * whose static Adres points at a local TCP listener over plain http. A background task reads one
 * request and writes a fixed JSON reply. Adres and the prefix registration apply to the whole
 * process, so each network test sets Adres before calling the service.
 */
using DorvaTor.External.GlsDe;
using DorvaTor.External.GlsDe.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// GLS DE (024): a list turned into the shipment request, and a booking answered by a listener on this machine
    /// that WebRequest hands the service's own https address to.
    /// </summary>
    public class ExternalGlsDeTests
    {
        /// <summary>
        /// Builds a list with a single parcel that carries the given services. Incoterm is a single
        /// space so the tests can show that blank text is dropped.
        /// </summary>
        static ListGlsDe List(UslugiGlsDe uslugi)
        {
            var list = new ListGlsDe { NumerKlienta = "276", DataNadania = new DateTime(2024, 3, 5), Incoterm = " ", FormatEtykiety = FormatEtykietyGlsDe.PDF, WielkoscEtykiety = WielkoscEtykietyGlsDe.A6 };
            list.Odbiorca = new AdresGlsDe { Nazwa1 = "Hans Muster", Ulica1 = "Hauptstr.", Budynek1 = "1", KodKraju = "DE", KodPocztowy = "10115", Miasto = "Berlin", Email = "h@m.de" };
            list.Paczki.Add(new PaczkaGlsDe { Waga = 2.5m, Uwagi = "ostroznie", Uslugi = uslugi });
            return list;
        }

        [Fact]
        public void Get_ListNaShipmentRequest()
        {
            var kultura = Thread.CurrentThread.CurrentCulture;
            // pl-PL uses a comma as its decimal separator. Switching to it shows that amounts and
            // weights are still written with a dot whatever the thread culture is.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                var list = List(new UslugiGlsDe { KwotaPobrania = 49.99m, ReferencjaPobrania = "FV1" });
                list.PaczkiZwrotne.Add(new PaczkaZwrotnaGlsDe { Waga = 1.5m });

                var request = ShipmentKonwerter.Get(list);

                // The shipment date comes out as year-month-day text. Format and size are the enum
                // names as text.
                Assert.Equal(("276", "2024-03-05", "PDF", "A6"), (request.shipperId, request.shipmentDate, request.labelFormat, request.labelSize));
                // With Referencje empty, references is null;
                // Get_BezUslugIPaczekPusteTabliceLubNull shows it filled once the list has an
                // entry.
                Assert.Null(request.references);
                // The single-space Incoterm becomes null, so whitespace counts as no value.
                Assert.Null(request.incoterm);
                // Budynek1 is carried into blockNo1, separate from the street field.
                Assert.Equal(("Hans Muster", "DE", "10115", "1"), (request.addresses.delivery.name1, request.addresses.delivery.country, request.addresses.delivery.zipCode, request.addresses.delivery.blockNo1));
                // With only Odbiorca set, the pickup and alternative-shipper addresses are
                // expected to be null.
                Assert.Null(request.addresses.pickup);
                Assert.Null(request.addresses.alternativeShipper);
                var paczka = Assert.Single(request.parcels);
                Assert.Equal((2.5m, "ostroznie"), (paczka.weight, paczka.comment));
                // Cash on delivery becomes exactly one service whose infos come in a fixed order,
                // amount then reference, and 49.99 stays "49.99" under pl-PL.
                var pobranie = Assert.Single(paczka.services);
                Assert.Equal("cashondelivery", pobranie.name);
                Assert.Equal(new[] { "amount=49.99", "reference=FV1" }, pobranie.infos.Select(x => x.name + "=" + x.value));
                // The return weight is text, unlike the parcel weight, which stays decimal: 1.5m
                // becomes "1.5".
                Assert.Equal("1.5", Assert.Single(request.returns).weight);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void Get_UslugiDodatkoweWKolejnosci()
        {
            var uslugi = new UslugiGlsDe { DoreczenieDoParcelShop = true, ParcelShopId = "2760001", AddOnliability = 500, Guaranteed24 = true, FlexDelivery = true };

            var uslugiRequest = ShipmentKonwerter.Get(List(uslugi)).parcels[0].services;

            // The expected service order is parcel shop, liability, guaranteed24, then flex. Each
            // service carries its own info: the shop id on the first and the liability amount 500
            // as text on the second.
            Assert.Equal(new[] { "shopdeliveryservice", "addonliabilityservice", "guaranteed24service", "flexdeliveryservice" }, uslugiRequest.Select(x => x.name));
            Assert.Equal("parcelshopid=2760001", uslugiRequest[0].infos[0].name + "=" + uslugiRequest[0].infos[0].value);
            Assert.Equal("500", uslugiRequest[1].infos[0].value);
        }

        /// <summary>
        /// Plain Express has no deliverytime info. Saturday gives "sat", OnHour passes ExpressHour
        /// through as it is, and SaturdayOnHour joins the two into "sat10".
        /// </summary>
        [Theory]
        [InlineData(UlsugaExpressGlsDe.Express, null)]
        [InlineData(UlsugaExpressGlsDe.Saturday, "sat")]
        [InlineData(UlsugaExpressGlsDe.OnHour, "10")]
        [InlineData(UlsugaExpressGlsDe.SaturdayOnHour, "sat10")]
        public void Get_ExpressZGodzinaDoreczenia(UlsugaExpressGlsDe express, string godzina)
        {
            var usluga = Assert.Single(ShipmentKonwerter.Get(List(new UslugiGlsDe { Express = express, ExpressHour = "10" })).parcels[0].services);

            Assert.Equal("express", usluga.name);
            // infos can be null for plain Express, hence the null-conditional before Single.
            Assert.Equal(godzina, usluga.infos?.Single(x => x.name == "deliverytime").value);
        }

        [Fact]
        public void Get_BezUslugIPaczekPusteTabliceLubNull()
        {
            var list = List(new UslugiGlsDe());
            list.Referencje.Add("ZAM/1");

            var request = ShipmentKonwerter.Get(list);

            // No services gives an empty array, while no return parcels gives a null returns, so
            // the two empty cases come out differently.
            Assert.Empty(request.parcels[0].services);
            Assert.Equal(new[] { "ZAM/1" }, request.references);
            Assert.Null(request.returns);
        }

        [Fact]
        public void ZapiszList_BezZwrotowNadanyZEtykietamiIPaczkami()
        {
            // Port 0 lets the system choose a free port, which is then read back from
            // LocalEndpoint to build the redirect address.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            Przekierowanie.Adres = "http://127.0.0.1:" + ((IPEndPoint)nasluch.LocalEndpoint).Port + "/";
            // From this point, creating a WebRequest for the service's https prefix yields an http
            // request to the listener.
            WebRequest.RegisterPrefix("https://api.gls-group.eu/", new Przekierowanie());
            var obsluga = Task.Run(() =>
            {
                // Serves one connection. It reads headers up to the blank line, then consumes
                // Content-Length characters of body before replying, so the reply is not written
                // while the client is still sending.
                using (var klient = nasluch.AcceptTcpClient())
                {
                    var czytnik = new StreamReader(klient.GetStream(), Encoding.ASCII);
                    int dlugosc = 0;
                    for (var linia = czytnik.ReadLine(); !string.IsNullOrEmpty(linia); linia = czytnik.ReadLine())
                        if (linia.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) dlugosc = int.Parse(linia.Substring(15).Trim());
                    // Read may return fewer characters than requested, so the loop subtracts what
                    // arrived until the whole body has been read.
                    for (var bufor = new char[dlugosc]; dlugosc > 0; ) dlugosc -= czytnik.Read(bufor, 0, dlugosc);
                    var json = "{\"consignmentId\":\"C1\",\"labels\":[\"JVBERg==\"],\"parcels\":[{\"parcelNumber\":\"P1\",\"trackId\":\"T1\",\"location\":\"L1\"}]}";
                    // json.Length serves as the byte count because the JSON is plain ASCII.
                    // Connection: close ends the exchange after this one reply.
                    var odpowiedz = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nConnection: close\r\nContent-Length: " + json.Length + "\r\n\r\n" + json);
                    klient.GetStream().Write(odpowiedz, 0, odpowiedz.Length);
                }
            });
            try
            {
                var list = List(new UslugiGlsDe());

                var stan = new GlsDeApiService(new KontoGlsDe { Login = "jan", Haslo = "tajne" }).ZapiszList(list);

                // consignmentId becomes NumerListu and the single label becomes the single file.
                // The parcel's number and trackId are written back into list.Paczki[0].
                Assert.Equal(StatusPrzygotowaniaListu.PrzygotowanoList, stan.Status);
                Assert.Equal("C1", stan.NumerListu);
                Assert.Single(stan.Pliki);
                Assert.Equal(("P1", "T1"), (list.Paczki[0].Numer, list.Paczki[0].IdTrackingu));
            }
            finally
            {
                // Stopping the listener makes a pending AcceptTcpClient throw if the service never
                // connected. Wait(5000) limits how long the test waits for the task.
                nasluch.Stop();
                obsluga.Wait(5000);
            }
        }

        [Fact]
        public void ZapiszList_FormatInnyNizPdfOdrzuconyPrzedNadaniem()
        {
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            Przekierowanie.Adres = "http://127.0.0.1:" + ((IPEndPoint)nasluch.LocalEndpoint).Port + "/";
            // The listener is stopped at once, so any connection attempt would fail. A null
            // Request shows the label format check ends the call before a request is built.
            nasluch.Stop();
            WebRequest.RegisterPrefix("https://api.gls-group.eu/", new Przekierowanie());
            var list = List(new UslugiGlsDe());
            list.FormatEtykiety = FormatEtykietyGlsDe.PNG;

            var stan = new GlsDeApiService(new KontoGlsDe { Login = "jan", Haslo = "tajne" }).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            Assert.Equal(new[] { "Brak obsługi formatu etykiety GLS DE: PNG" }, stan.Bledy);
            Assert.Null(stan.Request);
        }

        /// <summary>
        /// Keeps only the path and query of the requested URI and puts them after Adres, so the
        /// service code runs unchanged against the local listener.
        /// </summary>
        class Przekierowanie : IWebRequestCreate
        {
            public static string Adres;
            /// <summary>
            /// TrimStart removes the leading slash, since Adres already ends with one.
            /// </summary>
            public WebRequest Create(Uri uri) => WebRequest.CreateHttp(Adres + uri.PathAndQuery.TrimStart('/'));
        }
    }
}

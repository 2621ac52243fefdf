/*
 * Checks how an Olza Logistic list becomes a createShipments request.
 * CreateShipmentRequestFactory.Utworz is called directly, and its result is serialised and parsed
 * again so the checks use the wire names. The ZapiszList helper runs the real service with a local
 * TCP listener set as the HTTPS proxy. That listener records the first line of each request and
 * answers 403, so the tunnel fails without leaving the machine. The request is then read back from
 * the state the service returns. The proxy settings are process-wide, so the helper saves them
 * beforehand and restores them in finally.
 */
using DorvaTor.External.OlzaLogistic;
using DorvaTor.External.OlzaLogistic.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Olza Logistic (034): a list turned into the createShipments request as the service serialises it,
    /// and the request the service (ZapiszList) sends with the account and the reference it fills.
    /// </summary>
    public class ExternalOlzaLogisticTests
    {
        static ListOlza List()
        {
            var list = new ListOlza
            {
                TypPrzesylki = TypPrzesylkiOlza.Bezposredni, Przewoznik = new SposobDostawyOlzaLogistic { Kod = "PPL" },
                ExpressT12 = true, SaturdaySat = true, AwizacjaSm2 = "600100200", Ubezpieczenie = 500m,
                KwotaPobrania = 150m, ReferencjaPobrania = "VS123", WagaPaczek = 12.5m, LiczbaPaczek = 2, OpisPrzesylki = "odziez", NumerReferencyjny = "ZAM/1"
            };
            // The sender's KodKraju and IdNadawcy reappear in the preset, not only in the sender
            // block.
            list.Nadawca = new NadawcaOlza { IdNadawcy = "S1", Nazwa = "Sklep", KodKraju = "PL", Miasto = "Cieszyn", KodPunktu = "P1" };
            list.Odbiorca = new OdbiorcaOlza { Imie = "Jan", Nazwisko = "Novak", KodKraju = "CZ", KodPocztowy = "73701", Miasto = "Cesky Tesin", Adres = "Hlavni 1", ZwrotDoMagazynu = true };
            return list;
        }

        /// <summary>
        /// One shared header is used for every call; its apiUser and apiPassword are expected
        /// verbatim in the request header.
        /// </summary>
        static readonly HeaderStructure Naglowek = new HeaderStructure { apiUser = "jan", apiPassword = "tajne", language = "PL" };

        [Fact]
        public void Utworz_ListNaCreateShipmentRequest()
        {
            // The round trip through JsonConvert checks the serialised names, such as apiUser and
            // recipientWarehouseFlag, rather than the C# property names.
            var json = JObject.Parse(JsonConvert.SerializeObject(CreateShipmentRequestFactory.Utworz(List(), new KontoOlza(), Naglowek)));

            Assert.Equal(("jan", "tajne"), ((string)json["header"]["apiUser"], (string)json["header"]["apiPassword"]));
            // Assert.Single both returns the shipment and fails if the payload holds more than
            // one.
            var przesylka = (JObject)Assert.Single((JArray)json["payload"]);
            var preset = przesylka["preset"];
            // TypPrzesylkiOlza.Bezposredni is expected as "DIRECT" and the carrier's Kod as
            // speditionCode.
            Assert.Equal(("PL", "CZ", "S1", "DIRECT", "PPL"), ((string)preset["senderCountry"], (string)preset["recipientCountry"], (string)preset["senderId"], (string)preset["shipmentType"], (string)preset["speditionCode"]));
            Assert.Equal(("Sklep", "P1"), ((string)przesylka["sender"]["senderName"], (string)przesylka["sender"]["dispatchPlaceId"]));
            Assert.Equal(("Jan", "Novak", "73701", "Hlavni 1", true), ((string)przesylka["recipient"]["recipientFirstname"], (string)przesylka["recipient"]["recipientSurname"], (string)przesylka["recipient"]["recipientZipcode"], (string)przesylka["recipient"]["recipientAddress"], (bool)przesylka["recipient"]["recipientWarehouseFlag"]));
            var uslugi = przesylka["services"];
            // Only the flags set in the fixture (T12 and SAT) are true. AwizacjaSm2 goes to SM2
            // and Ubezpieczenie to INS.
            Assert.Equal((true, false, true, false, "600100200", 500m), ((bool)uslugi["T12"], (bool)uslugi["XS"], (bool)uslugi["SAT"], (bool)uslugi["PALLET"], (string)uslugi["SM2"], (decimal)uslugi["INS"]));
            Assert.Equal((150m, "VS123"), ((decimal)przesylka["cod"]["codAmount"], (string)przesylka["cod"]["codReference"]));
            Assert.Equal((12.5m, 2, "odziez"), ((decimal)przesylka["packages"]["weight"], (int)przesylka["packages"]["packageCount"], (string)przesylka["packages"]["shipmentDescription"]));
            Assert.Equal("ZAM/1", (string)przesylka["apiCustomRef"]);
        }

        [Fact]
        public void Utworz_ZMagazynuBezPobraniaIPrzewoznika()
        {
            var list = List();
            list.TypPrzesylki = TypPrzesylkiOlza.ZMagazynu;
            list.KwotaPobrania = 0;
            // Removing the carrier and zeroing the cash on delivery checks how both are sent when
            // absent.
            list.Przewoznik = null;

            var przesylka = CreateShipmentRequestFactory.Utworz(list, new KontoOlza(), Naglowek).payload.Single();

            // A missing carrier gives an empty speditionCode, not null, and ZMagazynu maps to
            // "WAREHOUSE".
            Assert.Equal(("WAREHOUSE", ""), (przesylka.preset.shipmentType, przesylka.preset.speditionCode));
            // A cash-on-delivery amount of 0 drops the cod object entirely.
            Assert.Null(przesylka.cod);

            // Value 9 is outside the enum. Assert.Throws<Exception> requires exactly
            // System.Exception, not a subclass.
            list.TypPrzesylki = (TypPrzesylkiOlza)9;
            Assert.Throws<Exception>(() => CreateShipmentRequestFactory.Utworz(list, new KontoOlza(), Naglowek));
        }

        /// <summary>
        /// The service calls its own https address through a proxy on this machine, as the other carriers' tests have
        /// it; the proxy notes each CONNECT and refuses it, so nothing leaves the machine, and the request is read from
        /// the state the service records with its failed answer. Mono's HttpClient takes its proxy from the environment
        /// (https_proxy) rather than from WebRequest.DefaultWebProxy, so both name the proxy.
        /// </summary>
        static StanPrzygotowaniaListu ZapiszList(ListOlza list, List<string> polaczenia)
        {
            // Port 0 lets the system pick a free port, which is read back below to build the proxy
            // address.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            // The accept loop runs in the background because the service call below blocks the
            // test thread.
            var obsluga = Task.Run(() =>
            {
                while (true)
                {
                    TcpClient klient;
                    // Once nasluch.Stop runs in finally, AcceptTcpClient throws and the catch ends
                    // the loop, which lets obsluga.Wait return.
                    try { klient = nasluch.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    using (klient)
                    {
                        var czytnik = new StreamReader(klient.GetStream(), Encoding.ASCII);
                        // The first line is the request line, for example "CONNECT host:443
                        // HTTP/1.1". The headers after it are read up to the blank line so the
                        // refusal goes out after the whole request.
                        polaczenia.Add(czytnik.ReadLine());
                        while (!string.IsNullOrEmpty(czytnik.ReadLine())) { }
                        // A 403 with zero content length refuses the tunnel, so the HTTPS call
                        // fails and the service records a failed state.
                        var odmowa = Encoding.ASCII.GetBytes("HTTP/1.1 403 Forbidden\r\nContent-Length: 0\r\n\r\n");
                        klient.GetStream().Write(odmowa, 0, odmowa.Length);
                    }
                }
            });
            var adres = "http://127.0.0.1:" + ((IPEndPoint)nasluch.LocalEndpoint).Port;
            // Both previous values are kept so the finally block can restore them for other tests
            // in the process.
            var proxy = WebRequest.DefaultWebProxy;
            var proxySrodowiska = Environment.GetEnvironmentVariable("https_proxy");
            WebRequest.DefaultWebProxy = new WebProxy(adres);
            Environment.SetEnvironmentVariable("https_proxy", adres);
            try
            {
                // These credentials are the ones the test later expects in the JSON header of the
                // recorded request.
                return new OlzaApiService(new KontoOlza { Login = "jan", Haslo = "tajne" }).ZapiszList(list);
            }
            finally
            {
                // The proxies are restored before stopping the listener. Wait is capped at 5
                // seconds so a stuck accept loop cannot hang the test run.
                WebRequest.DefaultWebProxy = proxy;
                Environment.SetEnvironmentVariable("https_proxy", proxySrodowiska);
                nasluch.Stop();
                obsluga.Wait(5000);
            }
        }

        [Fact]
        public void ZapiszList_CreateShipmentsZKontemINadanaReferencja()
        {
            var polaczenia = new List<string>();
            var list = List();
            // An empty reference checks that the service fills one in itself.
            list.NumerReferencyjny = "";

            var stan = ZapiszList(list, polaczenia);

            // Exactly one CONNECT to the Olza host on port 443 shows the call went through the
            // proxy and was not retried.
            Assert.Equal(new[] { "CONNECT panel.olzalogistic.com:443 HTTP/1.1" }, polaczenia);
            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            var linie = stan.Request.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("https://panel.olzalogistic.com/api/v1/createShipments", linie[1]);
            var json = JObject.Parse(linie[2]);
            Assert.Equal(("jan", "tajne"), ((string)json["header"]["apiUser"], (string)json["header"]["apiPassword"]));
            // The generated reference is a GUID, written back into the list and sent as
            // apiCustomRef.
            Assert.True(Guid.TryParse(list.NumerReferencyjny, out _));
            Assert.Equal(list.NumerReferencyjny, (string)json["payload"][0]["apiCustomRef"]);
            // No waybill number is set because the call failed.
            Assert.Null(list.NumerListu);
        }
    }
}

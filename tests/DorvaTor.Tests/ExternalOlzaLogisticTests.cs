using DorvaTor.External.OlzaLogistic;
using DorvaTor.External.OlzaLogistic.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Olza Logistic (034): a list turned into the createShipments request as the service serialises it,
    /// and a reply read by the service (ZapiszList) from a listener on this machine.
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
            list.Nadawca = new NadawcaOlza { IdNadawcy = "S1", Nazwa = "Sklep", KodKraju = "PL", Miasto = "Cieszyn", KodPunktu = "P1" };
            list.Odbiorca = new OdbiorcaOlza { Imie = "Jan", Nazwisko = "Novak", KodKraju = "CZ", KodPocztowy = "73701", Miasto = "Cesky Tesin", Adres = "Hlavni 1", ZwrotDoMagazynu = true };
            return list;
        }

        static readonly HeaderStructure Naglowek = new HeaderStructure { apiUser = "jan", apiPassword = "tajne", language = "PL" };

        [Fact]
        public void Utworz_ListNaCreateShipmentRequest()
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(CreateShipmentRequestFactory.Utworz(List(), new KontoOlza(), Naglowek)));

            Assert.Equal(("jan", "tajne"), ((string)json["header"]["apiUser"], (string)json["header"]["apiPassword"]));
            var przesylka = (JObject)Assert.Single((JArray)json["payload"]);
            var preset = przesylka["preset"];
            Assert.Equal(("PL", "CZ", "S1", "DIRECT", "PPL"), ((string)preset["senderCountry"], (string)preset["recipientCountry"], (string)preset["senderId"], (string)preset["shipmentType"], (string)preset["speditionCode"]));
            Assert.Equal(("Sklep", "P1"), ((string)przesylka["sender"]["senderName"], (string)przesylka["sender"]["dispatchPlaceId"]));
            Assert.Equal(("Jan", "Novak", "73701", "Hlavni 1", true), ((string)przesylka["recipient"]["recipientFirstname"], (string)przesylka["recipient"]["recipientSurname"], (string)przesylka["recipient"]["recipientZipcode"], (string)przesylka["recipient"]["recipientAddress"], (bool)przesylka["recipient"]["recipientWarehouseFlag"]));
            var uslugi = przesylka["services"];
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
            list.Przewoznik = null;

            var przesylka = CreateShipmentRequestFactory.Utworz(list, new KontoOlza(), Naglowek).payload.Single();

            Assert.Equal(("WAREHOUSE", ""), (przesylka.preset.shipmentType, przesylka.preset.speditionCode));
            Assert.Null(przesylka.cod);

            list.TypPrzesylki = (TypPrzesylkiOlza)9;
            Assert.Throws<Exception>(() => CreateShipmentRequestFactory.Utworz(list, new KontoOlza(), Naglowek));
        }

        /// <summary>
        /// The service's address is a private field of each service, not a setting, so the service made here has it
        /// pointed at a listener on this machine that answers every call with the given reply.
        /// </summary>
        static StanPrzygotowaniaListu ZapiszListZOdpowiedzia(ListOlza list, string odpowiedz, List<string> wywolania)
        {
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            int port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();

            var serwer = new HttpListener();
            serwer.Prefixes.Add("http://127.0.0.1:" + port + "/api/v1/");
            serwer.Start();
            var obsluga = Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext kontekst;
                    try { kontekst = serwer.GetContext(); }
                    catch (Exception) { return; }
                    wywolania.Add(kontekst.Request.Url.AbsolutePath);
                    var tresc = Encoding.UTF8.GetBytes(odpowiedz);
                    kontekst.Response.ContentType = "application/json";
                    kontekst.Response.OutputStream.Write(tresc, 0, tresc.Length);
                    kontekst.Response.Close();
                }
            });
            // a proxy named by the environment is left out: the listener is on this machine
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy();
            var serwis = new OlzaApiService(new KontoOlza { Login = "jan", Haslo = "tajne" });
            typeof(OlzaApiService).GetField("Endpoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(serwis, "http://127.0.0.1:" + port + "/api/v1/");
            try
            {
                return serwis.ZapiszList(list);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                serwer.Close();
                obsluga.Wait(5000);
            }
        }

        [Fact]
        public void ZapiszList_BledyPrzesylkiZOdpowiedziJakoKodIOpis()
        {
            var wywolania = new List<string>();
            var list = List();

            var stan = ZapiszListZOdpowiedzia(list, "{\"status\":{\"responseCode\":0,\"responseDescription\":\"OK\"},\"response\":{\"list_error\":{\"1\":{\"shipmentId\":\"1\",\"responseCode\":401,\"responseDescription\":\"Zly kod pocztowy\"}}}}", wywolania);

            Assert.Equal(new[] { "/api/v1/createShipments" }, wywolania);
            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            Assert.Equal(new[] { "401: Zly kod pocztowy" }, stan.Bledy);
            Assert.Null(list.NumerListu);
        }
    }
}

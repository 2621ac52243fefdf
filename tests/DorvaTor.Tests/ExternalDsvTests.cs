/*
 * Checks how OrderKonwerter.Go maps a ListDsv onto a booking order and how
 * DsvApiService.ZapiszList reports a list it cannot convert. List builds one list with a template,
 * a pickup window, payment, product, units, one reference and two parties. It also puts a null
 * entry into Referencje and Paczki, so every test checks that nulls are dropped. Tests read the
 * order either from its serialised JSON, where property names and formatting are what goes out, or
 * from the typed packages and dateTime members.
 */
using DorvaTor.External.Dsv;
using DorvaTor.External.Dsv.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Dsv (011): a list becomes the booking JSON of ZapiszList (parties, packages, references,
    /// payment, product, units, pickup and delivery windows); a list it cannot convert ends as an error before sending.
    /// </summary>
    [Collection(nameof(ExternalDsvTests))]
    public class ExternalDsvTests
    {
        /// <summary>
        /// ZapiszList logs its error through the shared Loger, so this class runs apart from the Loger's own test.
        /// </summary>
        [CollectionDefinition(nameof(ExternalDsvTests), DisableParallelization = true)]
        public class BezRownoleglosci { }

        static ListDsv List()
        {
            // The hours are "HH:mm" text and go out with seconds ("08:30" becomes "08:30:00").
            // CzyDataOdbioru true is what lets the pickup date and window through.
            var list = new ListDsv { Szablon = "T1", AutomatycznaRezerwacja = true, CzyDataOdbioru = true, DataOdbioru = new DateTime(2024, 3, 5), GodzinaOdbioruOd = "08:30", GodzinaOdbioruDo = "16:00" };
            list.Platnosc = new PlatnoscDsv { Kod = TypPlatnosciDsvEnum.DAP, Lokacja = "Berlin" };
            list.Produkt = new ProduktDsv { Nazwa = ProduktDsvEnum.Road };
            list.Ustawienia = new UstawieniaDsv { WymiaryJednostka = WymiaryJmDsvEnum.CM, MiejscePaletoweJednostka = MiejscePaletoweJmDsv.LM, TemperaturaJednostka = TemperaturaJmDsv.C, ObjetoscJednostka = ObjetoscJmDsv.M3, WagaJednostka = WagaJmDsv.KG };
            // The trailing nulls in Referencje and Paczki are expected to be skipped, leaving a
            // single reference and a single package.
            list.Referencje = new List<ReferencjaDsv> { new ReferencjaDsv { Numer = "ZAM/1", Typ = TypReferencjiDsvEnum.ORDER_NUMBER }, null };
            list.PodmiotyUczestniczace = new List<PodmiotDsv>
            {
                new PodmiotDsv { Typ = TypPodmiotuDsvEnum.SENDER, Nazwa = "Nadawca", Adres1 = "Prosta 1", Miasto = "Poznań", KodPocztowy = "60-001", KodKraju = "PL", OsobaKontaktowa = "Ala", Telefon = "601 234 567", Email = "a@n.pl" },
                new PodmiotDsv { Typ = TypPodmiotuDsvEnum.RECEIVER, Nazwa = "Empfänger", Adres1 = "Hauptstr. 1", Miasto = "Berlin", KodPocztowy = "10115", KodKraju = "DE", Telefon = "  " }
            };
            list.Paczki = new List<PaczkaDsv> { new PaczkaDsv { TypPaczki = TypPaczkiDsvEnum.EUR, Liczba = 2, Opis = "meble", Dlugosc = 120, Szerokosc = 80, Wysokosc = 100, WagaCalkowita = 350.5m, WagaNetto = 300m, ObjetoscCalkowita = 0.96m, Pietrowanie = true }, null };
            return list;
        }

        [Fact]
        public void Go_PrzenosiPodmiotyPaczkiReferencjeIJednostki()
        {
            // A (string) cast on a JToken gives null for a missing or null value, which is why
            // deliveryDate is coalesced to "" before the comparison.
            var j = JObject.Parse(JsonConvert.SerializeObject(OrderKonwerter.Go(List())));

            Assert.Equal(new[] { "T1", "True", "2024-03-05", "08:30:00", "16:00:00", "", "DAP", "Berlin", "Road" },
                new[] { (string)j["templateName"], (string)j["autobook"], (string)j["dateTime"]["pickupDate"], (string)j["dateTime"]["pickupTimeStart"], (string)j["dateTime"]["pickupTimeEnd"], (string)j["dateTime"]["deliveryDate"] ?? "", (string)j["payment"]["code"], (string)j["payment"]["location"], (string)j["product"]["name"] });
            Assert.Equal("ORDER_NUMBER:ZAM/1", (string)Assert.Single(j["orderReferences"])["type"] + ":" + j["orderReferences"][0]["number"]);
            var nadawca = j["parties"][0];
            Assert.Equal(new[] { "SENDER", "Nadawca", "Prosta 1", "Poznań", "60-001", "PL", "Ala", "601234567", "a@n.pl" },
                new[] { (string)nadawca["type"], (string)nadawca["address"]["name"], (string)nadawca["address"]["address1"], (string)nadawca["address"]["city"], (string)nadawca["address"]["zipCode"], (string)nadawca["address"]["countryCode"], (string)nadawca["contact"]["name"], (string)nadawca["contact"]["telephone"], (string)nadawca["contact"]["email"] });
            Assert.Equal(new[] { "RECEIVER", "DE", null }, new[] { (string)j["parties"][1]["type"], (string)j["parties"][1]["address"]["countryCode"], (string)j["parties"][1]["contact"]["telephone"] });
            var paczka = Assert.Single(j["packages"]);
            Assert.Equal(new[] { "EUR", "2", "meble", "120", "80", "100", "350.5", "300", "0.96", "True" },
                new[] { (string)paczka["packageType"], (string)paczka["quantity"], (string)paczka["description"], (string)paczka["length"], (string)paczka["width"], (string)paczka["height"], (string)paczka["totalWeight"], (string)paczka["netWeight"], (string)paczka["totalVolume"], (string)paczka["stackable"] });
            Assert.Empty(paczka["dangerous"]);
            Assert.Empty(j["services"]);
            // Each unit enum from UstawieniaDsv is sent by its name under settings.
            Assert.Equal(new[] { "CM", "LM", "C", "M3", "KG" }, new[] { "dimension", "loadingSpace", "temperature", "volume", "weight" }.Select(k => (string)j["settings"][k]));
        }

        [Theory]
        [InlineData(0, 0, 0, -5, 0, null, null, null, null, null)]
        [InlineData(3, 1.5, 2, -5, 8, 3, 1.5, 2, -5, 8)]
        public void Go_ZeraPaczkiToBrakWartosciATemperaturyTylkoParami(int kontener, double metry, int palety, int tMin, int tMax,
            int? oczKontener, double? oczMetry, int? oczPalety, int? oczMin, int? oczMax)
        {
            var list = List();
            var p = list.Paczki[0];
            // The double argument is cast to decimal because attribute arguments cannot be
            // decimal; 1.5 arrives as 1.5m.
            p.NumerKontenera = kontener; p.MetryLadowne = (decimal)metry; p.MiejscPaletowych = palety; p.TemperaturaMin = tMin; p.TemperaturaMax = tMax;

            var paczka = OrderKonwerter.Go(list).packages[0];

            // oczMetry is cast to decimal? so the boxed expected value has the same type as
            // loadingMeters and Assert.Equal finds them equal.
            Assert.Equal(new object[] { oczKontener, (decimal?)oczMetry, oczPalety, oczMin, oczMax }, new object[] { paczka.containerNo, paczka.loadingMeters, paczka.palletSpace, paczka.temperatureMin, paczka.temperatureMax });
        }

        [Fact]
        public void Go_OknoDoreczeniaTylkoZDataAFedexJakoAir()
        {
            var list = List();
            // With CzyDataOdbioru false, all pickup fields come out null even though the list
            // still holds a pickup date and hours.
            list.CzyDataOdbioru = false;
            list.CzyDataDoreczenia = true;
            list.DataDoreczenia = new DateTime(2024, 12, 1);
            list.GodzinaDoreczeniaOd = "09:00";
            list.GodzinaDoreczeniaDo = "12:00";
            // FEDEX on the list side is expected to map to ProductEnum.Air in the order.
            list.Produkt.Nazwa = ProduktDsvEnum.FEDEX;

            var order = OrderKonwerter.Go(list);

            var d = order.dateTime;
            Assert.Equal(new[] { null, null, null, "2024-12-01", "09:00:00", "12:00:00" }, new[] { d.pickupDate, d.pickupTimeStart, d.pickupTimeEnd, d.deliveryDate, d.deliveryTimeStart, d.deliveryTimeEnd });
            Assert.Equal(External.Dsv.MODEL.ENUMS.ProductEnum.Air, order.product.name);
        }

        [Fact]
        public void ZapiszList_TypPaczkiBezOdpowiednikaUPrzewoznikaKonczySieBledemPrzedWyslaniem()
        {
            var list = List();
            // LOD is a TypPaczkiDsvEnum value with no matching package type on the carrier side.
            list.Paczki[0].TypPaczki = TypPaczkiDsvEnum.LOD;

            // A default KontoDsv is enough because conversion fails before any request is built.
            var stan = new DsvApiService(new KontoDsv()).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            Assert.Equal(new[] { "Brak konwersji typu paczki: LOD" }, stan.Bledy);
            // Request stays null, which shows the failure came from conversion and nothing was
            // built for sending.
            Assert.Null(stan.Request);
        }
    }
}

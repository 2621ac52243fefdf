/*
 * Checks three Packeta steps. ListPacketaKonwerter.Get maps a list to the createPacket attributes,
 * DaneZewnetrznegoKurieraKonwerter.Konwertuj maps partner courier data to the list's numbers, and
 * PacketaApiService.ZapiszList refuses a recipient whose country differs from the chosen method's.
 * Atrybuty turns the key/value attribute array into a dictionary, so lookups read by key; a
 * repeated key would make ToDictionary throw.
 */
using DorvaTor.External.Packeta;
using DorvaTor.External.Packeta.ApiSoap;
using DorvaTor.External.Packeta.KONWERTERY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Attribute = DorvaTor.External.Packeta.ApiSoap.Attribute;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Packeta (010): a list becomes the createPacket attributes (recipient, sizes, cash on
    /// delivery, customs goods of the non-EU methods); the partner courier's data becomes the list's numbers;
    /// a recipient outside the carrier's country is refused before sending.
    /// </summary>
    public class ExternalPacketaTests
    {
        /// <summary>
        /// The default method, PacketaCzHome, matches the recipient's CZ, so only tests that change
        /// the method hit the country check.
        /// </summary>
        static ListPacketa List(MetodaEksportuEnum metoda = MetodaEksportuEnum.PacketaCzHome)
        {
            var list = new ListPacketa { NumerZamowienia = "Z/7", Waluta = "CZK", KwotaPobrania = 250m, Wartosc = 300m, Waga = 1.5m, NazwaSklepu = "Sklep", Uwagi = "u", KodPunktuOdbioru = "P1" };
            list.MetodaEksportu = metoda;
            list.Odbiorca = new KontrahentPacketa { Nazwa = "Jan", Nazwisko = "Novák", NazwaFirmy = "F", Email = "j@f.cz", Telefon = "+420 1", Ulica = "Dlouhá", NumerDomu = "5", Miasto = "Praha", Region = "PH", KodPocztowy = "11000", KodKraju = "CZ" };
            // The dimensions are chosen so that the unit conversion and the truncation both show
            // in the result.
            list.Wymiary = new Wymiary(12.57m, 30m, 0.04m);
            list.Towary = new List<TowarPacketa> { new TowarPacketa { Nazwa = "Buty", Liczba = 3, Waga = 1.2345m, DataFaktury = new DateTime(2020, 3, 5), CzyKsiazkaLubJedzenie = true, KrajPochodzenia = "CN", Wartosc = 25m } };
            return list;
        }

        static Dictionary<string, string> Atrybuty(Attribute[] atrybuty) => atrybuty.ToDictionary(a => a.key, a => a.value);

        [Fact]
        public void Get_PrzenosiOdbiorceWymiaryIKwoty()
        {
            var e = ListPacketaKonwerter.Get(List());

            Assert.Equal(new[] { "Z/7", "Jan", "Novák", "F", "j@f.cz", "+420 1", "Dlouhá", "5", "Praha", "PH", "11000", "P1", "CZK", "Sklep", "u" },
                new[] { e.number, e.name, e.surname, e.company, e.email, e.phone, e.street, e.houseNumber, e.city, e.province, e.zip, e.carrierPickupPoint, e.currency, e.eshop, e.note });
            // Sizes are expected ×10 with the fraction dropped: 12.57 → 125.7 → 125, 30 → 300, and
            // 0.04 → 0.4 → 0.
            Assert.Equal(new uint[] { 125, 300, 0 }, new[] { e.size.length, e.size.width, e.size.height });
            Assert.Equal(new decimal?[] { 250m, 300m, 1.5m }, new decimal?[] { e.cod, e.value, e.weight });
            // With no flags set and an EU method, the delivery date, adult flag, attributes and
            // customs items all stay null.
            Assert.Null(e.deliverOn);
            Assert.Null(e.adultContent);
            Assert.Null(e.attributes);
            Assert.Null(e.items);
        }

        [Theory]
        [InlineData(0, false, false)]
        [InlineData(-5, true, true)]
        public void Get_PobranieTylkoDodatnieATerminIDoroslyTylkoZFlaga(double kwota, bool planowane, bool doroslych)
        {
            var list = List();
            // InlineData cannot hold decimal, so the amount arrives as double and is cast.
            list.KwotaPobrania = (decimal)kwota;
            list.CzyPlanowaneDoreczenie = planowane;
            // The date is set in both cases, so only CzyPlanowaneDoreczenie decides whether
            // deliverOn is sent.
            list.PlanowaneDoreczenie = new DateTime(2024, 5, 6);
            list.CzyDlaDoroslych = doroslych;

            var e = ListPacketaKonwerter.Get(list);

            Assert.Null(e.cod);
            Assert.Equal(planowane ? new DateTime(2024, 5, 6) : (DateTime?)null, e.deliverOn);
            Assert.Equal(doroslych ? 1u : (uint?)null, e.adultContent);
        }

        [Fact]
        public void Get_MetodaSpozaUniiWysylaKosztDostawyITowaryDoDeklaracjiCelnej()
        {
            // PacketaChpost is a method that sends the delivery-cost attributes and the customs
            // items.
            var list = List(MetodaEksportuEnum.PacketaChpost);
            list.AtrybutKosztDostawy = 10m;
            list.AtrybutKoszDostawyEUR = 4m;

            var e = ListPacketaKonwerter.Get(list);

            // The costs are sent as strings: 10 → "10" and 4 → "4".
            Assert.Equal(new[] { "10", "4" }, new[] { Atrybuty(e.attributes)["deliveryCost"], Atrybuty(e.attributes)["deliveryCostEur"] });
            var towar = Atrybuty(Assert.Single(e.items).attributes);
            // The weight 1.2345 is expected as "1234", that is ×1000 with the fraction dropped.
            // Boolean flags are sent as "1"/"0" and the invoice date as yyyy-MM-dd.
            Assert.Equal(new[] { "Buty", "3", "1234", "2020-03-05", "1", "0", "CN", "25" },
                new[] { towar["productName"], towar["unitsCount"], towar["weight"], towar["invoiceIssueDate"], towar["isFoodBook"], towar["isVoc"], towar["countryOfOrigin"], towar["value"] });
        }

        [Fact]
        public void Get_KosztDostawyZKropkaDziesietnaTakzeWPolskiejKulturze()
        {
            var list = List(MetodaEksportuEnum.PacketaChpost);
            list.AtrybutKosztDostawy = 10.5m;
            var kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under pl-PL the decimal separator is a comma, so culture-dependent formatting would
            // give "10,5". The original culture is restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            try
            {
                Assert.Equal("10.5", Atrybuty(ListPacketaKonwerter.Get(list).attributes)["deliveryCost"]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void DaneZewnetrznegoKuriera_NumeryIAdresyLiniamiANumerListuZaTrackingiem()
        {
            var dane = DaneZewnetrznegoKurieraKonwerter.Konwertuj(new CourierInfoItem
            {
                courierId = 5, courierNumbers = new[] { "A1", "A2" }, courierTrackingNumbers = new[] { "T1" },
                courierTrackingUrls = new[] { new CourierTrackingUrl { url = "https://t/1" }, new CourierTrackingUrl { url = "https://t/2" } }
            });
            // An empty courierNumbers array, with the other arrays unset, checks the empty case.
            var pusty = DaneZewnetrznegoKurieraKonwerter.Konwertuj(new CourierInfoItem { courierNumbers = new string[0] });

            // Several values are joined with Environment.NewLine, and NumerListu repeats the
            // tracking number.
            Assert.Equal(new[] { "A1" + Environment.NewLine + "A2", "T1", "T1", "https://t/1" + Environment.NewLine + "https://t/2" }, new[] { dane.IdListuKuriera, dane.NumerTrackingu, dane.NumerListu, dane.UrlTrackingu });
            // Empty or missing arrays give null in all four fields, not empty strings.
            Assert.Equal(new string[] { null, null, null, null }, new[] { pusty.IdListuKuriera, pusty.NumerTrackingu, pusty.NumerListu, pusty.UrlTrackingu });
        }

        [Fact]
        public void ZapiszList_OdbiorcaSpozaKrajuPrzewoznikaOdrzuconyPrzedWyslaniem()
        {
            // The Slovak method combined with the fixture's Czech recipient triggers the country
            // check.
            var list = List(MetodaEksportuEnum.PacketaSkHome);

            // An empty account suffices because the refusal happens before any request is built.
            var stan = new PacketaApiService(new KontoPacketa()).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, stan.Status);
            Assert.Equal("Kod kraju odbiorcy (CZ) nie jest zgodny z kodem kraju wybranego przewoźnika: SK", Assert.Single(stan.Bledy));
            // A null Request and an IdPaczki still 0 show that nothing was sent and nothing
            // written back to the list.
            Assert.Null(stan.Request);
            Assert.Equal(0ul, list.IdPaczki);
        }
    }
}

using DorvaTor.External.GlsDe.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// GLS DE (024): a list turned into the shipment request. The answer is read inside GlsDeApiService
    /// straight from its own HTTP call, so only the request side is tested here.
    /// </summary>
    public class ExternalGlsDeTests
    {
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
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                var list = List(new UslugiGlsDe { KwotaPobrania = 49.99m, ReferencjaPobrania = "FV1" });
                list.PaczkiZwrotne.Add(new PaczkaZwrotnaGlsDe { Waga = 1.5m });

                var request = ShipmentKonwerter.Get(list);

                Assert.Equal(("276", "2024-03-05", "PDF", "A6"), (request.shipperId, request.shipmentDate, request.labelFormat, request.labelSize));
                // With no references the field is null, not an empty array.
                Assert.Null(request.references);
                Assert.Null(request.incoterm);
                // Budynek1 is sent as blockNo1.
                Assert.Equal(("Hans Muster", "DE", "10115", "1"), (request.addresses.delivery.name1, request.addresses.delivery.country, request.addresses.delivery.zipCode, request.addresses.delivery.blockNo1));
                Assert.Null(request.addresses.pickup);
                Assert.Null(request.addresses.alternativeShipper);
                var paczka = Assert.Single(request.parcels);
                Assert.Equal((2.5m, "ostroznie"), (paczka.weight, paczka.comment));
                var pobranie = Assert.Single(paczka.services);
                Assert.Equal("cashondelivery", pobranie.name);
                Assert.Equal(new[] { "amount=49.99", "reference=FV1" }, pobranie.infos.Select(x => x.name + "=" + x.value));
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

            // The order of these services is set by the converter, not by the order of the
            // properties in the initializer.
            Assert.Equal(new[] { "shopdeliveryservice", "addonliabilityservice", "guaranteed24service", "flexdeliveryservice" }, uslugiRequest.Select(x => x.name));
            Assert.Equal("parcelshopid=2760001", uslugiRequest[0].infos[0].name + "=" + uslugiRequest[0].infos[0].value);
            Assert.Equal("500", uslugiRequest[1].infos[0].value);
        }

        [Theory]
        [InlineData(UlsugaExpressGlsDe.Express, null)]
        [InlineData(UlsugaExpressGlsDe.Saturday, "sat")]
        [InlineData(UlsugaExpressGlsDe.OnHour, "10")]
        [InlineData(UlsugaExpressGlsDe.SaturdayOnHour, "sat10")]
        public void Get_ExpressZGodzinaDoreczenia(UlsugaExpressGlsDe express, string godzina)
        {
            var usluga = Assert.Single(ShipmentKonwerter.Get(List(new UslugiGlsDe { Express = express, ExpressHour = "10" })).parcels[0].services);

            Assert.Equal("express", usluga.name);
            Assert.Equal(godzina, usluga.infos?.Single(x => x.name == "deliverytime").value);
        }

        [Fact]
        public void Get_BezUslugIPaczekPusteTabliceLubNull()
        {
            var list = List(new UslugiGlsDe());
            list.Referencje.Add("ZAM/1");

            var request = ShipmentKonwerter.Get(list);

            // Parcel services are an empty array when there are none, but returns are null. The
            // two fields treat empty differently.
            Assert.Empty(request.parcels[0].services);
            Assert.Equal(new[] { "ZAM/1" }, request.references);
            Assert.Null(request.returns);
        }
    }
}

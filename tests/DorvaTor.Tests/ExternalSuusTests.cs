using DorvaTor.External.Suus.API;
using DorvaTor.External.Suus.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// SUUS (027): a list turned into the addOrder order. The answer comes back through the service's
    /// own SOAP client, so only the request side is tested here.
    /// </summary>
    public class ExternalSuusTests
    {
        /// <summary>OrderKonwerter is internal to the part; it is reached by reflection.</summary>
        static Order Zlecenie(ListSuus list)
        {
            var metoda = typeof(PackageSuusKonwerter).Assembly.GetType("DorvaTor.External.Suus.KONWERTERY.OrderKonwerter").GetMethod("UtworzZLecenie");
            try { return (Order)metoda.Invoke(null, new object[] { list }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static ListSuus List(string kraj = "PL")
        {
            var list = new ListSuus { NumerReferencyjny = "ZAM/1", DataZaladunku = new DateTime(2024, 3, 5), DataZaladunkuUstalona = true, TypZlecenia = TypZleceniaSuus.B2B };
            list.Odbiorca = new AdresSuus { Nazwa = "Odbiorca", Ulica = "Polna", NrDomuLokalu = "1", KodPocztowy = "00-001", Miasto = "Warszawa", KodKraju = kraj };
            list.Podpaczki.Add(new PodpaczkaSuus { SymbolOpakowania = SymbolOpakowaniaSuus.EUR, LiczbaOpakowan = 2, Waga = 120.5m, Dlugosc = 120, Szerokosc = 80, Wysokosc = 100, CzyPietrowanie = true });
            return list;
        }

        static AdditionalService Usluga(Order order, string symbol) => order.additionalServices.Single(x => x.symbol == symbol);

        [Fact]
        public void UtworzZLecenie_ListNaZlecenie()
        {
            var list = List();
            list.Uslugi.KwotaPobrania = 250m;

            var order = Zlecenie(list);

            Assert.Equal(("ZAM/1", true, false, "", "B2B"), (order.header.reference, order.header.loadingDateSpecified, order.header.unloadingDateSpecified, order.header.incoterms, order.header.orderType));
            Assert.Equal(("Odbiorca", "Polna", "1", "PL"), (order.consignee.name, order.consignee.street, order.consignee.streetNo, order.consignee.country));
            Assert.Null(order.shipper);
            Assert.Null(order.loadingAddress);
            var paczka = Assert.Single(order.packages);
            Assert.Equal(("EUR", "2", 120.5m, "120", "80", "100", "1"), (paczka.symbol, paczka.quantity, paczka.weightKg, paczka.lenghtCm, paczka.widthCm, paczka.heightCm, paczka.stackable));
            var pobranie = Assert.Single(order.additionalServices);
            Assert.Equal(("RohligCOD", 250m, true), (pobranie.symbol, pobranie.decimal1, pobranie.decimal1Specified));
        }

        [Fact]
        public void UtworzZLecenie_UbezpieczenieZRodzajemTowaruIRyzykami()
        {
            var list = List();
            list.Uslugi.KwotaUbezpieczenia = 1000m;
            list.Uslugi.KosztyDodatkowe = -5m;
            list.Uslugi.RodzajTowaru = RodzajTowaruSuus.Leki;
            list.Uslugi.RyzykoDodatkoweWojenne = true;
            list.Uslugi.Oswiadczenie = true;

            var u = Assert.Single(Zlecenie(list).additionalServices);

            Assert.Equal(("RohligUbezpieczenie3", 1000m, "PLN", 0m, "UB_LEK", "1"), (u.symbol, u.decimal1, u.varchar1, u.decimal2, u.varchar2, u.int01));
            Assert.Equal((false, true, true), (u.bool1Specified, u.bool2, u.bool2Specified));

            list.Uslugi.RodzajTowaru = (RodzajTowaruSuus)9;
            Assert.Throws<Exception>(() => Zlecenie(list));
        }

        [Theory]
        [InlineData(true, false, "1", "2")]
        [InlineData(false, true, "0", "1")]
        public void UtworzZLecenie_PowiadomieniaNadawcyIOdbiorcy(bool nadawca, bool odbiorca, string varchar1, string varchar2)
        {
            var list = List();
            list.Uslugi.PowiadomienieNadawcy = nadawca;
            list.Uslugi.PowiadomienieOdbiorcy = odbiorca;

            var u = Usluga(Zlecenie(list), "RohligZatwierdzeniePowiadomienie");

            Assert.Equal((varchar1, varchar2), (u.varchar1, u.varchar2));
        }

        [Theory]
        [InlineData("PL", "StdDokumentyZwrotneINiezwrotneGrid2")]
        [InlineData("DE", "StdDokumentyZwrotneINiezwrotneGrid3")]
        public void UtworzZLecenie_DokumentZwrotnyWedlugKraju(string kraj, string symbol)
        {
            var list = List(kraj);
            list.Uslugi.DokumentZwrotny = new DokumentZwrotnySuus { CzyZaznaczyc = true, NumerDokumentu = "WZ/1", Znacznik = ZnacznikDokumentuZwrotnegoSuus.DZ, TypDokumentu = TypDokumentuZwrotnegoSuus.WZ };

            var u = Assert.Single(Zlecenie(list).additionalServices);

            Assert.Equal((symbol, "1", "WZ/1", "DZ", "WZ"), (u.symbol, u.int01, u.varchar1, u.varchar2, u.varchar3));
        }

        [Fact]
        public void UtworzZLecenie_UslugiZaznaczoneWKolejnosci()
        {
            var list = List();
            list.Uslugi.Winda = true;
            list.Uslugi.DostawaWlasna = new DostawaWlasnaSuus { Typ = TypDostawyWlasnejSuus.P, NumerTerminala = "T1" };
            list.Uslugi.OdbiorWlasny = new OdbiorWlasnySuus { CzyZaznaczona = false };
            list.Uslugi.RozladunekNaGodzine = true;
            list.Uslugi.GodzinaRozladunku = "10:00";
            list.Uslugi.DostawaWPrzedziale = PrzedzialDostawySuus.NGD01;
            list.Uslugi.AwizacjaSMS = true;

            var order = Zlecenie(list);

            Assert.Equal(new[] { "RohligWinda", "StdDostawaWlasna", "StdRozladNaGodz", "DostawaPrzedzial", "StdAwizacjaSms" }, order.additionalServices.Select(x => x.symbol));
            Assert.Equal(("P", "T1"), (Usluga(order, "StdDostawaWlasna").char1, Usluga(order, "StdDostawaWlasna").varchar1));
            Assert.Equal("10:00", Usluga(order, "StdRozladNaGodz").varchar1);
            Assert.Equal("NGD01", Usluga(order, "DostawaPrzedzial").varchar1);
        }
    }
}

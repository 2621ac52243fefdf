/*
 * Drives SuusApiService.ZapiszList end to end with the network cut off, then inspects the addOrder
 * XML it built. Zlecenie does the sending and returns the order element. E, W, Uslugi and Usluga
 * then walk that element by local name, so XML namespaces do not matter. List gives a base order
 * with one pallet line, and each test switches on services in ListSuus.Uslugi and checks how they
 * appear under additionalServices.
 */
using DorvaTor.External.Suus;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// SUUS (027): a list sent by SuusApiService.ZapiszList, as the program calls it, becomes the addOrder order.
    /// The call goes through a proxy on this machine that refuses the connection, so nothing leaves the machine;
    /// the order is read from the request the service records with its failed answer.
    /// </summary>
    public class ExternalSuusTests
    {
        /// <summary>
        /// Sends the list and returns its order element. It fails the test unless the send ended
        /// with status Blad.
        /// </summary>
        static XElement Zlecenie(ListSuus list)
        {
            // Port 0 lets the OS pick a free loopback port. Stopping the listener at once frees
            // that port, so nothing is listening there when the proxy is used.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            int port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();

            // DefaultWebProxy is static for the whole process. The previous value is therefore
            // kept and restored in finally, even when ZapiszList or an assert throws.
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                var stan = new SuusApiService(new KontoSuus { Login = "jan", Haslo = "tajne" }).ZapiszList(list);

                Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
                // Parsing starts at the first '<', which skips any text the recorded request holds
                // before the XML.
                var zadanie = XDocument.Parse(stan.Request.Substring(stan.Request.IndexOf('<')));
                // Single fails the test unless the request holds exactly one order element at any
                // depth.
                return zadanie.Descendants().Single(x => x.Name.LocalName == "order");
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        /// <summary>
        /// Finds a child by local name. It returns null when the child is missing and throws when
        /// two children share the name.
        /// </summary>
        static XElement E(XElement e, string nazwa) => e.Elements().SingleOrDefault(x => x.Name.LocalName == nazwa);

        /// <summary>
        /// Follows a slash-separated path of child names and returns the text of the last one. For
        /// example, header/reference goes to header and then to its reference child. Any missing
        /// step gives null rather than an exception.
        /// </summary>
        static string W(XElement e, string sciezka)
        {
            foreach (var nazwa in sciezka.Split('/'))
            {
                e = e == null ? null : E(e, nazwa);
            }
            return e?.Value;
        }

        /// <summary>
        /// Returns the service elements in document order, or an empty sequence when the order has
        /// no additionalServices element.
        /// </summary>
        static IEnumerable<XElement> Uslugi(XElement order) => E(order, "additionalServices")?.Elements() ?? Enumerable.Empty<XElement>();

        /// <summary>
        /// Base list with an agreed fixed loading date, B2B, and one package line of 2 EUR pallets.
        /// The recipient country is the only part the tests vary.
        /// </summary>
        static ListSuus List(string kraj = "PL")
        {
            var list = new ListSuus { NumerReferencyjny = "ZAM/1", DataZaladunku = new DateTime(2024, 3, 5), DataZaladunkuUstalona = true, TypZlecenia = TypZleceniaSuus.B2B };
            list.Odbiorca = new AdresSuus { Nazwa = "Odbiorca", Ulica = "Polna", NrDomuLokalu = "1", KodPocztowy = "00-001", Miasto = "Warszawa", KodKraju = kraj };
            list.Podpaczki.Add(new PodpaczkaSuus { SymbolOpakowania = SymbolOpakowaniaSuus.EUR, LiczbaOpakowan = 2, Waga = 120.5m, Dlugosc = 120, Szerokosc = 80, Wysokosc = 100, CzyPietrowanie = true });
            return list;
        }

        /// <summary>
        /// Finds one service by its symbol text and fails when that service is absent or repeated.
        /// </summary>
        static XElement Usluga(XElement order, string symbol) => Uslugi(order).Single(x => W(x, "symbol") == symbol);

        [Fact]
        public void UtworzZLecenie_ListNaZlecenie()
        {
            var list = List();
            list.Uslugi.KwotaPobrania = 250m;

            var order = Zlecenie(list);

            // An agreed loading date sets loadingDateSpecified, the unset unloading date leaves
            // its flag false, and incoterms is sent as an empty element.
            Assert.Equal(("ZAM/1", "true", "false", "", "B2B"), (W(order, "header/reference"), W(order, "header/loadingDateSpecified"), W(order, "header/unloadingDateSpecified"), W(order, "header/incoterms"), W(order, "header/orderType")));
            Assert.Equal(("Odbiorca", "Polna", "1", "PL"), (W(order, "consignee/name"), W(order, "consignee/street"), W(order, "consignee/streetNo"), W(order, "consignee/country")));
            // The list sets no shipper or loading address, and neither element is written.
            Assert.Null(E(order, "shipper"));
            Assert.Null(E(order, "loadingAddress"));
            var paczka = Assert.Single(E(order, "packages").Elements());
            // Decimals are written with a dot, and CzyPietrowanie true is sent as stackable 1.
            Assert.Equal(("EUR", "2", "120.5", "120", "80", "100", "1"), (W(paczka, "symbol"), W(paczka, "quantity"), W(paczka, "weightKg"), W(paczka, "lenghtCm"), W(paczka, "widthCm"), W(paczka, "heightCm"), W(paczka, "stackable")));
            var pobranie = Assert.Single(Uslugi(order));
            // Cash on delivery is the only service here. Its amount of 250 goes to decimal1, with
            // decimal1Specified set.
            Assert.Equal(("RohligCOD", "250", "true"), (W(pobranie, "symbol"), W(pobranie, "decimal1"), W(pobranie, "decimal1Specified")));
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

            var u = Assert.Single(Uslugi(Zlecenie(list)));

            // Traced values: insurance of 1000 goes to decimal1 with PLN, extra costs of -5 are
            // written as 0.00 in decimal2, and Leki becomes UB_LEK in varchar2.
            Assert.Equal(("RohligUbezpieczenie3", "1000", "PLN", "0.00", "UB_LEK", "1"), (W(u, "symbol"), W(u, "decimal1"), W(u, "varchar1"), W(u, "decimal2"), W(u, "varchar2"), W(u, "int01")));
            // bool1Specified stays false while bool2 is set and marked as specified.
            Assert.Equal(("false", "true", "true"), (W(u, "bool1Specified"), W(u, "bool2"), W(u, "bool2Specified")));

            // Casting 9 into the enum makes the order build throw a plain Exception, and
            // Assert.Throws needs that exact type. Zlecenie still restores the proxy in its
            // finally.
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

            // Traced cases: notifying only the sender gives 1 and 2, and notifying only the
            // recipient gives 0 and 1.
            Assert.Equal((varchar1, varchar2), (W(u, "varchar1"), W(u, "varchar2")));
        }

        [Theory]
        [InlineData("PL", "StdDokumentyZwrotneINiezwrotneGrid2")]
        [InlineData("DE", "StdDokumentyZwrotneINiezwrotneGrid3")]
        public void UtworzZLecenie_DokumentZwrotnyWedlugKraju(string kraj, string symbol)
        {
            var list = List(kraj);
            list.Uslugi.DokumentZwrotny = new DokumentZwrotnySuus { CzyZaznaczyc = true, NumerDokumentu = "WZ/1", Znacznik = ZnacznikDokumentuZwrotnegoSuus.DZ, TypDokumentu = TypDokumentuZwrotnegoSuus.WZ };

            // The symbol of the return-document service depends on the recipient country: PL gives
            // Grid2 and DE gives Grid3.
            var u = Assert.Single(Uslugi(Zlecenie(list)));

            // CzyZaznaczyc becomes int01 1, while the number, the marker and the document type go
            // to varchar1, varchar2 and varchar3.
            Assert.Equal((symbol, "1", "WZ/1", "DZ", "WZ"), (W(u, "symbol"), W(u, "int01"), W(u, "varchar1"), W(u, "varchar2"), W(u, "varchar3")));
        }

        [Fact]
        public void UtworzZLecenie_UslugiZaznaczoneWKolejnosci()
        {
            var list = List();
            list.Uslugi.Winda = true;
            list.Uslugi.DostawaWlasna = new DostawaWlasnaSuus { Typ = TypDostawyWlasnejSuus.P, NumerTerminala = "T1" };
            // Own pickup with CzyZaznaczona false adds no service, which is why only five symbols
            // are expected.
            list.Uslugi.OdbiorWlasny = new OdbiorWlasnySuus { CzyZaznaczona = false };
            list.Uslugi.RozladunekNaGodzine = true;
            list.Uslugi.GodzinaRozladunku = "10:00";
            list.Uslugi.DostawaWPrzedziale = PrzedzialDostawySuus.NGD01;
            list.Uslugi.AwizacjaSMS = true;

            var order = Zlecenie(list);

            // Assert.Equal on sequences also checks order, so this fixes the order in which
            // services are written.
            Assert.Equal(new[] { "RohligWinda", "StdDostawaWlasna", "StdRozladNaGodz", "DostawaPrzedzial", "StdAwizacjaSms" }, Uslugi(order).Select(x => W(x, "symbol")));
            Assert.Equal(("P", "T1"), (W(Usluga(order, "StdDostawaWlasna"), "char1"), W(Usluga(order, "StdDostawaWlasna"), "varchar1")));
            Assert.Equal("10:00", W(Usluga(order, "StdRozladNaGodz"), "varchar1"));
            Assert.Equal("NGD01", W(Usluga(order, "DostawaPrzedzial"), "varchar1"));
        }
    }
}

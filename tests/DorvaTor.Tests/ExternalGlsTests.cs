/*
 * Tests ListGlsDoConsign.UtworzList, GlsPlApiService.ZapiszList and
 * GlsStatusyService.PobierzWszystkie. The UtworzList tests build a ListGls with List(kraj), switch
 * on one service per case and inspect the consignment. They check receiver and sender fields,
 * parcel weights as floats, cash on delivery as cod or cdx, bool flags with their Specified twins,
 * and the srv_ppe and srv_sds blocks. ZapiszList is only checked on lists it refuses, using a
 * default KontoGls. The status test points the static EndpointWszystkie at a local TCP listener
 * that answers one SOAP request with two statuses, one of them without an hour.
 */
using DorvaTor.External.Gls;
using DorvaTor.External.Gls.Ade2;
using DorvaTor.External.Gls.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Gls (005): a list becomes the consignment sent to the carrier (addresses, cash on
    /// delivery, services, parcels); lists the carrier would refuse are stopped before anything is sent.
    /// </summary>
    public class ExternalGlsTests
    {
        /// <summary>
        /// The receiver country is the only parameter, because it decides between cod and cdx. Two
        /// parcels let the tests check parcel order and weight conversion.
        /// </summary>
        static ListGls List(string krajOdbiorcy = "PL")
        {
            var list = new ListGls { NumerReferencyjny = "FV/1/2024", Uwagi = "ostrożnie", Mpk = "MPK7" };
            list.AdresNadawcy = new AdresZKontaktemGls { Nazwa1 = "Nadawca Sp. z o.o.", KodKraju = "PL", KodPocztowy = "00-001", Miasto = "Warszawa", Ulica = "Prosta 1", Telefon = "111" };
            list.AdresOdbiorcy = new AdresZKontaktemGls { Nazwa1 = "Jan Kowalski", Nazwa2 = "Biuro", KodKraju = krajOdbiorcy, KodPocztowy = "30-002", Miasto = "Kraków", Ulica = "Długa 5", Telefon = "222", OsobaKontaktowa = "Jan" };
            list.Podpaczki = new List<PodpaczkaGls> { new PodpaczkaGls { Referencja = "P1", Waga = 1.25m }, new PodpaczkaGls { Referencja = "P2", Waga = 30m } };
            return list;
        }

        [Fact]
        public void UtworzList_PrzenosiAdresyReferencjeIPaczki()
        {
            var c = ListGlsDoConsign.UtworzList(List(), false);

            Assert.Equal(new[] { "Jan Kowalski", "Biuro", "PL", "30-002", "Kraków", "Długa 5", "Jan", "222" }, new[] { c.rname1, c.rname2, c.rcountry, c.rzipcode, c.rcity, c.rstreet, c.rcontact, c.rphone });
            Assert.Equal(new[] { "Nadawca Sp. z o.o.", "Warszawa", "Prosta 1" }, new[] { c.sendaddr.name1, c.sendaddr.city, c.sendaddr.street });
            Assert.Equal(new[] { "FV/1/2024", "ostrożnie", "MPK7" }, new[] { c.references, c.notes, c.pfc });
            Assert.Equal(2, c.parcels.Length);
            // A parcel without a number gets the empty string, not null. The weight 1.25m becomes
            // 1.25f with weightSpecified set.
            Assert.Equal(new object[] { "P1", "", 1.25f, true }, new object[] { c.parcels[0].reference, c.parcels[0].number, c.parcels[0].weight, c.parcels[0].weightSpecified });
            Assert.Equal(30f, c.parcels[1].weight);
            // With no services chosen, none of these flags is marked Specified, so none are sent.
            Assert.False(c.srv_bool.codSpecified || c.srv_bool.cdxSpecified || c.srv_bool.rodSpecified);
            // srv_ppe stays null unless one of the pickup-type services checked further down is
            // on.
            Assert.Null(c.srv_ppe);
        }

        /// <summary>
        /// A domestic receiver gives cod even with the flag set. Abroad without the flag also gives
        /// cod. Only abroad with the flag gives cdx, which also carries the currency. An amount of
        /// zero gives neither.
        /// </summary>
        [Theory]
        [InlineData(50.5, "PL", true, "cod")]
        [InlineData(50.5, "DE", false, "cod")]
        [InlineData(50.5, "DE", true, "cdx")]
        [InlineData(0, "DE", true, "")]
        public void UtworzList_PobranieJakoCodAlboCdxZaGranice(double kwota, string kraj, bool codJakoCdx, string oczekiwane)
        {
            var list = List(kraj);
            // The double row value passes through decimal and is compared as a float: 50.5 becomes
            // 50.5m and then 50.5f, which is exact in binary.
            list.Uslugi.KwotaPobrania = (decimal)kwota;
            list.Uslugi.WalutaPobrania = "EUR";

            var s = ListGlsDoConsign.UtworzList(list, codJakoCdx).srv_bool;

            Assert.Equal(oczekiwane == "cod", s.cod && s.codSpecified && s.cod_amountSpecified);
            Assert.Equal(oczekiwane == "cdx", s.cdx && s.cdxSpecified && s.cdx_amountSpecified);
            Assert.Equal(oczekiwane == "cod" ? (float)kwota : 0f, s.cod_amount);
            Assert.Equal(oczekiwane == "cdx" ? (float)kwota : 0f, s.cdx_amount);
            // cdx_currency is filled only for cdx; cod carries no currency.
            Assert.Equal(oczekiwane == "cdx" ? "EUR" : null, s.cdx_currency);
        }

        /// <summary>
        /// Each row pairs a bool of UslugiGls with the cServicesBool flag it must switch on.
        /// </summary>
        [Theory]
        [InlineData(nameof(UslugiGls.ZwrotDokumentow), "rod")]
        [InlineData(nameof(UslugiGls.PotwierdzenieDostawy), "pod")]
        [InlineData(nameof(UslugiGls.DoreczenieDo10), "s10")]
        [InlineData(nameof(UslugiGls.DoreczenieDo12), "s12")]
        [InlineData(nameof(UslugiGls.DostawaWSobote), "sat")]
        [InlineData(nameof(UslugiGls.OdbiorWlasny), "ow")]
        [InlineData(nameof(UslugiGls.PlaciOdbiorca), "exw")]
        [InlineData(nameof(UslugiGls.ZwrotWParcelShow), "srs")]
        [InlineData(nameof(UslugiGls.Exchange), "exc")]
        [InlineData(nameof(UslugiGls.PickAndShip), "ps")]
        [InlineData(nameof(UslugiGls.PickAndReturn), "pr")]
        [InlineData(nameof(UslugiGls.ShopDelivery), "sds")]
        public void UtworzList_UslugaWlaczaSwojaFlageIJejSpecified(string usluga, string flaga)
        {
            var list = List();
            typeof(UslugiGls).GetProperty(usluga).SetValue(list.Uslugi, true);

            var s = ListGlsDoConsign.UtworzList(list, false).srv_bool;

            // Every bool property must be true exactly when it is the named flag or its Specified
            // twin. This catches a service that switches on a second flag. Properties that are not
            // bool, such as the amounts, are skipped.
            foreach (var p in typeof(cServicesBool).GetProperties())
            {
                if (p.PropertyType == typeof(bool))
                {
                    Assert.True((p.Name == flaga || p.Name == flaga + "Specified") == (bool)p.GetValue(s), p.Name);
                }
            }
        }

        /// <summary>
        /// For PlaciOdbiorca and PickAndShip, srv_ppe lists the sender first and the receiver
        /// second. For ZwrotWParcelShow and Exchange the two are swapped.
        /// </summary>
        [Theory]
        [InlineData(nameof(UslugiGls.PlaciOdbiorca), "Nadawca Sp. z o.o.", "Jan Kowalski")]
        [InlineData(nameof(UslugiGls.PickAndShip), "Nadawca Sp. z o.o.", "Jan Kowalski")]
        [InlineData(nameof(UslugiGls.ZwrotWParcelShow), "Jan Kowalski", "Nadawca Sp. z o.o.")]
        [InlineData(nameof(UslugiGls.Exchange), "Jan Kowalski", "Nadawca Sp. z o.o.")]
        public void UtworzList_UslugiOdbioruPodajaAdresyWeWlasciwejKolejnosci(string usluga, string strona_s, string strona_r)
        {
            var list = List();
            typeof(UslugiGls).GetProperty(usluga).SetValue(list.Uslugi, true);

            var ppe = ListGlsDoConsign.UtworzList(list, false).srv_ppe;

            Assert.Equal(new[] { strona_s, strona_r }, new[] { ppe.sname1, ppe.rname1 });
            // sphone follows whichever party sits in the sending slot: "222" from the receiver's
            // address, or "111" from the sender's.
            Assert.Equal(strona_s == "Jan Kowalski" ? "222" : "111", ppe.sphone);
        }

        [Fact]
        public void UtworzList_DoreczenieDoPunktuPodajeKodPunktu()
        {
            var list = List();
            list.Uslugi.ShopDelivery = true;
            list.Uslugi.ShopDeliveryKodPunktu = "PL12345";

            // The point code set in ShopDeliveryKodPunktu goes straight into srv_sds.id.
            Assert.Equal("PL12345", ListGlsDoConsign.UtworzList(list, false).srv_sds.id);
        }

        [Fact]
        public void ZapiszList_OdrzucaPrzedWyslaniemWaluteInnaNizPlnWKrajuIPunktBezKodu()
        {
            // Both lists are expected to be refused, so a default KontoGls is enough for one
            // shared service instance.
            var serwis = new GlsPlApiService(new KontoGls());
            var wKraju = List();
            // A domestic receiver with cash on delivery in EUR is refused with
            // BladLogikiBiznesowej and a single message that mentions PLN.
            wKraju.Uslugi.WalutaPobrania = "EUR";
            var doPunktu = List();
            // Shop delivery chosen through MetodaEksportu without ShopDeliveryKodPunktu gives
            // WeryfikacjaWewnetrzna, a different status from the currency case.
            doPunktu.MetodaEksportu = MetodaEksportuEnum.GlsPlShopDelivery;

            var stanWaluty = serwis.ZapiszList(wKraju, FormatEtykietyGls.roll_160x100_pdf);
            var stanPunktu = serwis.ZapiszList(doPunktu, FormatEtykietyGls.roll_160x100_pdf);

            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, stanWaluty.Status);
            Assert.Contains("PLN", Assert.Single(stanWaluty.Bledy));
            Assert.Equal(StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna, stanPunktu.Status);
            Assert.Contains("punkt odbioru", Assert.Single(stanPunktu.Bledy));
        }

        [Fact]
        public void PobierzWszystkie_WpisBezGodzinyDostajeSamaDate()
        {
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            // EndpointWszystkie is static, so the GlsStatusyService created below picks up the
            // listener's port.
            GlsStatusyService.EndpointWszystkie = "http://127.0.0.1:" + ((IPEndPoint)nasluch.LocalEndpoint).Port + "/";
            var obsluga = Task.Run(() =>
            {
                // Serves one request: headers up to the blank line, then the body by
                // Content-Length, then a fixed reply.
                using (var klient = nasluch.AcceptTcpClient())
                {
                    var czytnik = new StreamReader(klient.GetStream(), Encoding.ASCII);
                    int dlugosc = 0;
                    for (var linia = czytnik.ReadLine(); !string.IsNullOrEmpty(linia); linia = czytnik.ReadLine())
                        if (linia.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) dlugosc = int.Parse(linia.Substring(15).Trim());
                    for (var bufor = new char[dlugosc]; dlugosc > 0; ) dlugosc -= czytnik.Read(bufor, 0, dlugosc);
                    // Two statuses are returned: the first with both date and hour, the second
                    // with an empty godzina element.
                    var xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body><f_StatusyResponse xmlns=\"http://statusy.gls-poland.com.pl\"><return><statusy>"
                        + "<Status><status>Odbior u nadawcy</status><data>2024-03-01</data><godzina>14:30</godzina></Status><Status><status>Doreczona</status><data>2024-03-02</data><godzina></godzina></Status>"
                        + "</statusy></return></f_StatusyResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>";
                    // xml.Length serves as the byte count because the XML is plain ASCII.
                    var odpowiedz = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nConnection: close\r\nContent-Length: " + xml.Length + "\r\n\r\n" + xml);
                    klient.GetStream().Write(odpowiedz, 0, odpowiedz.Length);
                }
            });
            try
            {
                var statusy = new GlsStatusyService().PobierzWszystkie("123");

                // An hour is combined with its date, while an empty hour leaves midnight, that is,
                // the date alone.
                Assert.Equal(new[] { new DateTime(2024, 3, 1, 14, 30, 0), new DateTime(2024, 3, 2) }, new[] { statusy[0].DataStatusu, statusy[1].DataStatusu });
            }
            finally
            {
                // Stopping the listener frees AcceptTcpClient if no request arrived, and the task
                // is given at most five seconds to finish.
                nasluch.Stop();
                obsluga.Wait(5000);
            }
        }
    }
}

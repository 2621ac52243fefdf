/*
 * Calls the static methods of `ListGlsHuKonwerter` through reflection, as the service does.
 * `UtworzList(list, format, 555)` builds the label request, and `JObject.FromObject` turns it into
 * a JSON tree for the asserts. `Paczka` also requires that the request holds exactly one parcel
 * and returns it. Each test starts from a fresh `List()`. `KonwertujTyp` and
 * `KonwertujRodzajPliku` are checked on their own.
 */
using DorvaTor.External.GlsHu;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.GlsHu (033): a list becomes the one-parcel PrintLabels request of MyGLS (addresses,
    /// cash on delivery, pickup date, services with their parameters, printer type).
    /// </summary>
    public class ExternalGlsHuTests
    {
        /// <summary>
        /// The part's internal converter, called as ZapiszList calls it.
        /// </summary>
        static object Konwerter(string metoda, params object[] argumenty)
        {
            // A missing type fails at once because of the true argument.
            var konwerter = typeof(GlsHuApiService).Assembly.GetType("DorvaTor.External.GlsHu.KONWERTERY.ListGlsHuKonwerter", true);
            // The method is found by name only, so an overload with the same name would make
            // `GetMethod` throw an ambiguous-match error. The unwrap rethrows the converter's own
            // exception.
            try { return konwerter.GetMethod(metoda).Invoke(null, argumenty); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        static JObject Wyslane(ListGlsHu list, FormatEtykietyGlsHu format = FormatEtykietyGlsHu.Thermo)
        {
            // 555 is passed as the client number and comes back as `ClientNumber`. The format
            // defaults to `Thermo`.
            return JObject.FromObject(Konwerter("UtworzList", list, format, 555));
        }

        static JObject Paczka(ListGlsHu list)
        {
            return (JObject)Assert.Single(Wyslane(list)["ParcelList"]);
        }

        static ListGlsHu List()
        {
            // `LiczbaPaczek` 2 is sent as `Count` on a single parcel entry, not as two entries.
            // `KwotaPobrania` is left unset, so this baseline has no COD even though a currency
            // and a reference are given.
            var list = new ListGlsHu { NumerReferencyjny = "FV/7", Zawartosc = "buty", LiczbaPaczek = 2, WalutaPobrania = "HUF", ReferencjaPobrania = "COD-7" };
            list.Odbiorca = new AdresGlsHu { Nazwa = "Kovács Kft.", Ulica = "Fő utca", NumerDomu = "12", NumerDomuInfo = "B", Miasto = "Budapest", KodPocztowy = "1011", KodKraju = "HU", OsobaKontaktowa = "Anna", Telefon = "+36 1", Email = "a@k.hu" };
            list.AdresPodjecia = new AdresGlsHu { Nazwa = "Magazyn", Miasto = "Győr", KodKraju = "HU" };
            return list;
        }

        [Fact]
        public void UtworzList_PrzenosiKlientaAdresyIDrukarke()
        {
            var j = Wyslane(List(), FormatEtykietyGlsHu.A4_4x1);
            var p = (JObject)Assert.Single(j["ParcelList"]);
            var odb = p["DeliveryAddress"];

            // The printer type is the format's name, with print position 1 and no print dialog.
            Assert.Equal(new object[] { "A4_4x1", 1, false }, new object[] { (string)j["TypeOfPrinter"], (int)j["PrintPosition"], (bool)j["ShowPrintDialog"] });
            Assert.Equal(new object[] { 555, "FV/7", "buty", 2 }, new object[] { (int)p["ClientNumber"], (string)p["ClientReference"], (string)p["Content"], (int)p["Count"] });
            Assert.Equal(new[] { "Kovács Kft.", "Fő utca", "12", "B", "Budapest", "1011", "HU", "Anna", "+36 1", "a@k.hu" },
                new[] { "Name", "Street", "HouseNumber", "HouseNumberInfo", "City", "ZipCode", "CountryIsoCode", "ContactName", "ContactPhone", "ContactEmail" }.Select(x => (string)odb[x]));
            Assert.Equal(new[] { "Magazyn", "Győr" }, new[] { (string)p["PickupAddress"]["Name"], (string)p["PickupAddress"]["City"] });
            // Without services, COD or a chosen date, the service list is empty and both
            // `CODAmount` and `PickupDate` are null.
            Assert.Empty(p["ServiceList"]);
            Assert.Equal(JTokenType.Null, p["CODAmount"].Type);
            Assert.Equal(JTokenType.Null, p["PickupDate"].Type);
        }

        /// <summary>
        /// Amounts are doubles because attribute arguments cannot be decimals, and they are cast
        /// back below. 0 and -5 give no COD, and then currency and reference are null as well.
        /// 12500.5 passes through unchanged.
        /// </summary>
        [Theory]
        [InlineData(0, false)]
        [InlineData(-5, false)]
        [InlineData(12500.5, true)]
        public void UtworzList_PobranieTylkoDlaDodatniejKwoty(double kwota, bool czyPobranie)
        {
            var list = List();
            list.KwotaPobrania = (decimal)kwota;

            var p = Paczka(list);

            Assert.Equal(czyPobranie ? (decimal?)kwota : null, (decimal?)p["CODAmount"]);
            Assert.Equal(czyPobranie ? new[] { "HUF", "COD-7" } : new string[] { null, null }, new[] { (string)p["CODCurrency"], (string)p["CODReference"] });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UtworzList_DataPodjeciaTylkoGdyWybrana(bool czyData)
        {
            var list = List();
            // The date is set in both cases, so only `CzyDataPodjecia` decides whether it is sent.
            list.DataPodjecia = new DateTime(2024, 5, 6);
            list.CzyDataPodjecia = czyData;

            Assert.Equal(czyData ? new DateTime(2024, 5, 6) : (DateTime?)null, (DateTime?)Paczka(list)["PickupDate"]);
        }

        [Fact]
        public void UtworzList_KazdaUslugaWysylaSwojKod()
        {
            // Every bool property of `UslugiGlsHu` is tried on its own fresh list, so a newly
            // added service is covered without a new case.
            foreach (var usluga in typeof(UslugiGlsHu).GetProperties().Where(x => x.PropertyType == typeof(bool)))
            {
                var list = List();
                usluga.SetValue(list.Uslugi, true);

                var kod = (string)Assert.Single(Paczka(list)["ServiceList"])["Code"];

                // The code must match the end of the property name, ignoring case:
                // `FlexDeliveryFds` must send "FDS". The message names the property and the code
                // that came back.
                Assert.True(usluga.Name.EndsWith(kod, StringComparison.OrdinalIgnoreCase), usluga.Name + " -> " + kod);
            }
        }

        [Fact]
        public void UtworzList_UslugiNiosaSwojeParametry()
        {
            // Every service that takes a parameter is switched on together. Each parameter sits
            // under "<CODE>Parameter", and the field name changes per service.
            var u = new UslugiGlsHu
            {
                FlexDeliveryFds = true, FlexDeliveryFdsEmail = "fds@k.hu", ParcelShopDeliveryPsd = true, ParcelShopDeliveryPsdKod = "HU-PS1",
                DeclaredParcelValueDpv = true, DeclaredParcelValueDpvKwota = 99.9m, InsuranceIns = true, InsuranceInsKwota = 1500m,
                ScheduledDeliverySds = true, ScheduledDeliverySdsFrom = new DateTime(2024, 5, 6, 8, 0, 0), ScheduledDeliverySdsTo = new DateTime(2024, 5, 6, 12, 0, 0),
                SmsSm1 = true, SmsSm1Telefon = "+36 2", SmsSm1Text = "Jön a csomag", DocumentReturnSzl = true, DocumentReturnSzlNumer = "DOC1"
            };
            var list = List();
            list.Uslugi = u;

            // `ToDictionary` throws on a repeated code, so this also checks that each code is sent
            // once.
            var s = Paczka(list)["ServiceList"].ToDictionary(x => (string)x["Code"]);

            Assert.Equal("fds@k.hu", (string)s["FDS"]["FDSParameter"]["Value"]);
            Assert.Equal("HU-PS1", (string)s["PSD"]["PSDParameter"]["StringValue"]);
            Assert.Equal(99.9m, (decimal)s["DPV"]["DPVParameter"]["DecimalValue"]);
            Assert.Equal(1500m, (decimal)s["INS"]["INSParameter"]["Value"]);
            Assert.Equal(new[] { u.ScheduledDeliverySdsFrom, u.ScheduledDeliverySdsTo }, new[] { (DateTime)s["SDS"]["SDSParameter"]["TimeFrom"], (DateTime)s["SDS"]["SDSParameter"]["TimeTo"] });
            // SM1 joins the phone number and the text with "|".
            Assert.Equal("+36 2|Jön a csomag", (string)s["SM1"]["SM1Parameter"]["Value"]);
            Assert.Equal("DOC1", (string)s["SZL"]["SZLParameter"]["Value"]);
        }

        [Theory]
        [InlineData(FormatEtykietyGlsHu.A4_2x2, "A4_2x2")]
        [InlineData(FormatEtykietyGlsHu.Connect, "Connect")]
        [InlineData(FormatEtykietyGlsHu.Thermo, "Thermo")]
        public void KonwertujTyp_NazwaDrukarkiIEtykietaPdf(FormatEtykietyGlsHu format, string drukarka)
        {
            // `KonwertujTyp` returns the format's name, and all three formats give a PDF label.
            Assert.Equal(drukarka, Konwerter("KonwertujTyp", format));
            Assert.Equal(RodzajPlikuEtykiety.Pdf, Konwerter("KonwertujRodzajPliku", format));
        }
    }
}

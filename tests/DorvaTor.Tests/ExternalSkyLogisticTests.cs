/*
 * Builds one Sky Logistic list and checks the output of ListKonwerter.Konwertuj. The form is
 * rendered with GetQueryString and parsed back with HttpUtility.ParseQueryString, so each value is
 * read under its form name. Contents is parsed as a JSON array of goods. A separate theory checks
 * that Dekodowanie turns escape codes in carrier text into characters.
 */
using DorvaTor.External.SkyLogistic.KONWERTERY;
using DorvaTor.External.SkyLogistic.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using Newtonsoft.Json.Linq;
using System.Web;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Sky Logistic (028): a list turned into the CreateParcel form and the carrier's texts decoded.
    /// The answer itself is read inside the service straight from its own HTTP call.
    /// </summary>
    public class ExternalSkyLogisticTests
    {
        /// <summary>
        /// Shared input with one item whose weight, count, declared value and cash on delivery
        /// match the list totals, so each asserted form value traces back to one field here.
        /// </summary>
        static ListSkyLogistic List()
        {
            var list = new ListSkyLogistic
            {
                TypDostawy = TypDostawySkyLogistic.DoOddzialu, Uwagi = "pilne", NumerDokumentu = "FV/1", LacznaWaga = 3, LacznaLiczba = 2,
                Odbiorca = new OdbiorcaSkyLogistic { Nazwa = "Iwan Petrenko", IdOddzialu = 12, RefOddzialu = "ref-12", KodPocztowy = "01001", IdRegionu = 4, Miejscowosc = "Kijów", Ulica = "Chreszczatyk", NumerDomu = "1", Telefon = "380501234567" },
                DeklarowanaWartosc = new WartoscSkyLogistic { Kwota = 40, Waluta = "EUR" },
                Pobranie = new WartoscSkyLogistic { Kwota = 1200, Waluta = "UAH" }
            };
            list.ListaTowarowa.Add(new TowarSkyLogictic { Nazwa = "Buty", Liczba = 2, Waga = 3, DeklarowanaWartosc = new WartoscSkyLogistic { Kwota = 40, Waluta = "EUR" }, Pobranie = new WartoscSkyLogistic { Kwota = 1200, Waluta = "UAH" }, Codcn = "6403" });
            return list;
        }

        [Fact]
        public void Konwertuj_ListNaFormularzCreateParcel()
        {
            // The asserts compare values after the round trip through the query string, so URL
            // escaping of names such as Kijów does not show in them.
            var formularz = HttpUtility.ParseQueryString(ListKonwerter.Konwertuj(List(), new KontoSkyLogistic { Login = "jan", Klucz = "K1" }).GetQueryString());

            Assert.Equal(("jan", "K1", "CreateParcel"), (formularz["login"], formularz["key"], formularz["method"]));
            Assert.Equal(("Iwan Petrenko", "12", "ref-12", "01001", "4", "Kijów"), (formularz["fio"], formularz["ReceiverBranchId"], formularz["ReceiverBranchRef"], formularz["zip"], formularz["RegionId"], formularz["city"]));
            // DoOddzialu delivery is sent as type 1.
            Assert.Equal("1", formularz["typeId"]);
            Assert.Equal(("3", "2", "FV/1", "pilne"), (formularz["Weight"], formularz["Quantity"], formularz["schet"], formularz["Notes"]));
            // The declared value goes to sumValueEUR and the cash on delivery to CODValueUAH, and
            // each has its own currency field.
            Assert.Equal(("40", "EUR", "1200", "UAH"), (formularz["sumValueEUR"], formularz["ValueCurrency"], formularz["CODValueUAH"], formularz["CODCurrency"]));
            // The list sets no bank account, and the form then has no iban key at all.
            Assert.Null(formularz["iban"]);

            // Contents holds the goods as a JSON string, and Assert.Single fails unless exactly
            // one item was written.
            var towar = (JObject)Assert.Single(JArray.Parse(formularz["Contents"]));
            Assert.Equal(("Buty", 2, 3m, 40m, "EUR", 1200m, "UAH", "6403"), ((string)towar["Name"], (int)towar["Count"], (decimal)towar["Weight"], (decimal)towar["DeclaredValue"], (string)towar["DeclaredCurrency"], (decimal)towar["CODAmount"], (string)towar["CODCurrency"], (string)towar["codcn"]));
        }

        [Fact]
        public void Konwertuj_BezTowarowPustaTablica()
        {
            var list = List();
            list.ListaTowarowa.Clear();

            // With no goods, Contents is an empty JSON array rather than null or an empty string.
            Assert.Equal("[]", ListKonwerter.Konwertuj(list, new KontoSkyLogistic()).Contents);
        }

        [Theory]
        [InlineData(@"\u041d\u0435\u0432\u0456\u0440\u043d\u0438\u0439 ID", "Невірний ID")]
        [InlineData(@"bez kodów \U0041", "bez kodów A")]
        public void Dekodowanie_ZamieniaKodyUnicodeNaZnaki(string tekst, string oczekiwany)
        {
            Assert.Equal(oczekiwany, Dekodowanie.FromUtf8EntititesToString(tekst));
        }
    }
}

/*
 * Checks how a list becomes the JSON sent to create a parcel, and that a list set to another
 * carrier's export method ends as an error. The converter class is not public, so Wyslane looks it
 * up by name through reflection, invokes its static Konwertuj, serializes the result with Json.NET
 * and parses it back into a JObject. Tests then compare the string form of selected properties,
 * via Pola. List builds a fully filled input that each test takes fresh and adjusts. The last test
 * goes through the service itself with placeholder credentials and checks the status, the message
 * and the untouched tracking number.
 */
using DorvaTor.External.PostInt;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.PostInt (007): a list becomes the CreateParcel JSON (sender and recipient addresses,
    /// courier, delivery and return kinds, cash on delivery, contents); a list it cannot convert ends as an
    /// error result without anything being sent.
    /// </summary>
    public class ExternalPostIntTests
    {
        /// <summary>
        /// The JSON that ZapiszList sends: the part's internal converter, serialised as the service does.
        /// </summary>
        static JObject Wyslane(ListPostInt list)
        {
            // Passing throwOnError true makes a renamed or moved converter fail here with a
            // type-load error, instead of returning null and failing later.
            var konwerter = typeof(PostIntApiService).Assembly.GetType("DorvaTor.External.PostInt.KONWERTERY.ListPostIntKonwerter", true);
            // Both public and non-public statics are searched, so the lookup works whatever the
            // visibility of Konwertuj.
            var metoda = konwerter.GetMethod("Konwertuj", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            // Serializing and parsing back yields the property names and value text exactly as
            // Json.NET writes them, for example 2.5m as "2.5". The reflection wrapper is unwrapped
            // so a converter exception reaches the test as itself.
            try { return JObject.Parse(JsonConvert.SerializeObject(metoda.Invoke(null, new object[] { list }))); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        static string[] Pola(JObject j, params string[] pola)
        {
            // A property missing from the JSON gives null through ?. instead of throwing, so an
            // absent field shows up as null in the compared array.
            return pola.Select(p => j[p]?.ToString()).ToArray();
        }

        static ListPostInt List()
        {
            var list = new ListPostInt { NumerZamowienia = "Z1", NumerPaczkiKlienta = "K1", Uwagi = "u", Waga = 2.5m, Miejsc = 1, KwotaPobrania = 300m, WalutaPobrania = "UAH", Wartosc = 50m, WartoscWaluta = "EUR" };
            list.MetodaEksportu = MetodaEksportuEnum.PostIntNovaPoczta;
            list.Nadawca = new NadawcaPostInt { Nazwa = "Sklep", NumerReferencyjny = "REF", Telefon = "111", Email = "s@sklep.pl", Adres = new AdresPostInt { KodKraju = "PL", KodPocztowy = "00-001", Miasto = "Warszawa", Ulica = "Prosta", NumerDomu = "1" } };
            // The receiver's area is a single space and its street is unset. The expected full
            // address "01001, Kyiv, 5" shows that both are skipped, while zip, city and house are
            // joined with ", ".
            list.Odbiorca = new OdbiorcaPostInt { Nazwa = "Iwan", Telefon = "+380 1", Adres = new AdresPostInt { KodPocztowy = "01001", Obszar = " ", Miasto = "Kyiv", NumerDomu = "5", OoddzialId = "B7" } };
            list.Pozycje = new List<PozycjaPostInt> { new PozycjaPostInt { Nazwa = "Buty", Marka = "X", Liczba = 2, Wartosc = 25m, WartoscWaluta = "EUR", Waga = 1.2m } };
            return list;
        }

        [Fact]
        public void Konwertuj_PrzenosiStronyKurieraKwotyIZawartosc()
        {
            var j = Wyslane(List());

            // The sender's full address is built from zip, city, street and house, in that order.
            Assert.Equal(new[] { "Z1", "K1", "Sklep", "REF", "PL", "Warszawa", "00-001", "111", "s@sklep.pl", "00-001, Warszawa, Prosta, 1" },
                Pola(j, "OrderNumber", "ParcelNumber", "Sender", "SenderRef", "SenderCountry", "SenderCity", "SenderZip", "SenderPhone", "SenderEMail", "SenderAddressNameFull"));
            Assert.Equal(new[] { "Iwan", "01001", "Kyiv", "5", "B7", "+380 1", "01001, Kyiv, 5" },
                Pola(j, "Receiver", "ReceiverZip", "ReceiverCity", "ReceiverHouse", "ReceiverBranchId", "ReceiverPhone", "ReceiverAddressNameFull"));
            // The NovaPoczta method set in List maps to courier id "000000001". Decimals lose
            // their trailing zeros (300m is sent as "300"), and the default return kind gives an
            // empty ReturnRoute.
            Assert.Equal(new[] { "000000001", "u", "2.5", "1", "300", "UAH", "50", "EUR", "" },
                Pola(j, "CourierServiceId", "Notes", "Weight", "Seats", "COD", "CODCurrency", "Value", "ValueCurrency", "ReturnRoute"));
            var pozycja = (JObject)Assert.Single(j["Contents"]);
            Assert.Equal(new[] { "Buty", "X", "2", "25", "EUR", "1.2" }, Pola(pozycja, "Item", "Brand", "Quantity", "Value", "ValueCurrency", "Weight"));
        }

        /// <summary>
        /// Each of this carrier's export methods maps to its own fixed nine-character courier id
        /// string.
        /// </summary>
        [Theory]
        [InlineData(MetodaEksportuEnum.PostIntAutomatic, "000000000")]
        [InlineData(MetodaEksportuEnum.PostIntUkrposhta, "000000004")]
        [InlineData(MetodaEksportuEnum.PostIntInPost, "000000005")]
        [InlineData(MetodaEksportuEnum.PostIntJustIn, "000000006")]
        [InlineData(MetodaEksportuEnum.PostIntSat, "000000007")]
        public void Konwertuj_MetodaDajeIdKuriera(MetodaEksportuEnum metoda, string idKuriera)
        {
            var list = List();
            list.MetodaEksportu = metoda;

            Assert.Equal(idKuriera, (string)Wyslane(list)["CourierServiceId"]);
        }

        /// <summary>
        /// Each row sets the delivery, receiver and return kinds together. The delivery and
        /// receiver kinds are sent as the integers 0 to 2, and the return kind as a route name,
        /// which is empty for Brak.
        /// </summary>
        [Theory]
        [InlineData(TypDostawyPostInt.NaAdres, TypOdbiorcyPostInt.Adres, TypZwrotuPostInt.Brak, 0, 0, "")]
        [InlineData(TypDostawyPostInt.Oddzial, TypOdbiorcyPostInt.Magazyn, TypZwrotuPostInt.ReImport, 1, 1, "Reimport")]
        [InlineData(TypDostawyPostInt.Magazyn, TypOdbiorcyPostInt.MagazynMnpo, TypZwrotuPostInt.Wewnetrzny, 2, 2, "Internal")]
        public void Konwertuj_RodzajeDostawyOdbioruIZwrotu(TypDostawyPostInt dostawa, TypOdbiorcyPostInt odbiorca, TypZwrotuPostInt zwrot, int sendType, int receiveType, string returnRoute)
        {
            var list = List();
            list.TypDostawy = dostawa;
            list.Odbiorca.Typ = odbiorca;
            list.TypZwrotu = zwrot;

            var j = Wyslane(list);

            // Boxing the values into object arrays lets a single assertion compare two ints and a
            // string.
            Assert.Equal(new object[] { sendType, receiveType, returnRoute }, new object[] { (int)j["SendType"], (int)j["ReceiveType"], (string)j["ReturnRoute"] });
        }

        [Fact]
        public void ZapiszList_MetodaInnegoPrzewoznikaKonczySieBledemBezWysylania()
        {
            var list = List();
            // DPD is a method of another carrier, so the converter has no courier id for it.
            list.MetodaEksportu = MetodaEksportuEnum.DPD;

            // ZapiszList reports the conversion failure as Blad status carrying the converter's
            // message, and the list is left without a tracking number.
            var stan = new PostIntApiService(new KontoPostInt { Login = "l", Klucz = "k" }).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            Assert.Equal(new[] { "Brak mechanizmu konwersji metody DPD na id kuriera PostInt" }, stan.Bledy);
            Assert.Null(list.NumerTrackingu);
        }
    }
}

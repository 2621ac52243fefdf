/*
 * Checks SwiatPrzesylekApiService.ZapiszList against a scripted IGetPost. Komunikacja records the
 * URL and JSON body of each POST and hands back a preset answer. The tests pick the endpoint and
 * options through CzyWyznaczanyOperator and read the sent JSON with JObject. They then check how
 * an OK answer, a partly failed package list and a FAIL answer with details become the result
 * status, numbers, files and error lines. LogujacePrzewoznicy places these tests in a collection
 * that does not run in parallel.
 */
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.External.SwiatPrzesylek.API;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Carrier tests whose services write to the shared Loger: run alone, so that they add no lines to
    /// a log another test is reading.
    /// </summary>
    [CollectionDefinition(Nazwa, DisableParallelization = true)]
    public class LogujacePrzewoznicy
    {
        /// <summary>
        /// The collection name shared by the definition and the [Collection] attribute. The two
        /// strings must match exactly for the test class to join this collection.
        /// </summary>
        public const string Nazwa = "Przewoznicy piszacy do Logera";
    }

    /// <summary>
    /// Swiat Przesylek (021): a list sent as a create order through a stand-in IGetPost, and the broker's answer read back.
    /// </summary>
    [Collection(LogujacePrzewoznicy.Nazwa)]
    public class ExternalSwiatPrzesylekTests
    {
        class Komunikacja : IGetPost
        {
            /// <summary>
            /// Only the last POST is kept. GET ignores its URL and returns the same preset answer.
            /// </summary>
            public string Url, Wyslane, Odpowiedz;
            public string GET(string url) => Odpowiedz;
            public string POST(string url, string jsonContent) { Url = url; Wyslane = jsonContent; return Odpowiedz; }
        }

        /// <summary>
        /// Base list with 2 packages of one size. czyOperator decides whether an operator is
        /// assigned, and that choice picks the endpoint.
        /// </summary>
        static ListSwiatPrzesylek List(bool czyOperator)
        {
            return new ListSwiatPrzesylek
            {
                CzyWyznaczanyOperator = czyOperator,
                LiczbaPaczek = 2,
                Paczka = new PaczkaSwiatPrzesylek { Waga = 2.5m, Dlugosc = 40, Szerokosc = 30, Wysokosc = 20, Wartosc = 150, Referencja = "R1" },
                Nadawca = new AdresSwiatPrzesylek { NazwaFirmy = "Sklep", KodKraju = "PL" },
                Odbiorca = new AdresSwiatPrzesylek { Nazwisko = "Kowalski", KodKraju = "DE", KodPocztowy = "10115", Linia1 = "Hauptstr. 1" },
                Uslugi = new UslugiSp { KwotaPobrania = 99.9m, WalutaPobrania = "PLN", NumerRachunkuBankowego = "PL61" },
                UslugiNonRouting = new UslugiNonRoutingSp { OdbiorPrzezKurier = true, Operator = new OperatorSp { Id = 5 } },
                UslugiPreRouting = new UslugiPreRoutingSp { Podjecie = RodzajPodjeciaSwiatPrzesylek.ZUmowy }
            };
        }

        /// <summary>
        /// Builds one package entry of an answer, with result OK, the given ids and a single base64
        /// label.
        /// </summary>
        static string Paczka(string id, string numer) => "{\"result\":\"OK\",\"package_id\":\"" + id + "\",\"external_id\":\"" + numer + "\",\"labels\":[\"JVBERg==\"]}";

        [Fact]
        public void ZapiszList_ZOperatoremWysylaNonRoutingIOdczytujeEtykiety()
        {
            var komunikacja = new Komunikacja { Odpowiedz = "{\"result\":\"OK\",\"response\":{\"packages\":[" + Paczka("11", "EX1") + "]}}" };

            var stan = new SwiatPrzesylekApiService(new KontoSwiatPrzesylek(), komunikacja).ZapiszList(List(true));

            // An assigned operator sends the order to the non-routing endpoint.
            Assert.EndsWith("courier/create-non-routing", komunikacja.Url);
            var json = JObject.Parse(komunikacja.Wyslane);
            // The options carry operator id 5, collection from OdbiorPrzezKurier, the cod amount
            // and account, and number from LiczbaPaczek.
            Assert.Equal((5, true, 99.9m, "PL61", 2), ((int)json["options"]["operator"], (bool)json["options"]["collection"], (decimal)json["options"]["cod"], (string)json["options"]["cod_bank_account"], (int)json["options"]["number"]));
            // The height of 20 is sent as size_d.
            Assert.Equal((2.5m, 40, 30, 20, 150), ((decimal)json["package"]["weight"], (int)json["package"]["size_l"], (int)json["package"]["size_w"], (int)json["package"]["size_d"], (int)json["package"]["value"]));
            Assert.Equal(("DE", "10115", "Hauptstr. 1"), ((string)json["receiver"]["country"], (string)json["receiver"]["zip_code"], (string)json["receiver"]["address_line_1"]));

            Assert.Equal(StatusPrzygotowaniaListu.PrzygotowanoList, stan.Status);
            // package_id becomes IdListuOperator, and external_id becomes the list number.
            Assert.Equal(("11", "EX1"), (stan.IdListuOperator, stan.NumerListu));
            // The base64 label is decoded into the bytes of the single file.
            Assert.Equal(new byte[] { 0x25, 0x50, 0x44, 0x46 }, Assert.Single(stan.Pliki).Zawartosc);
            // The same external_id also becomes the sub-package number.
            Assert.Equal("EX1", Assert.Single(stan.Podpaczki).NumerPodpaczki);
            Assert.Empty(stan.Bledy);
        }

        [Fact]
        public void ZapiszList_BezOperatoraWysylaPreRoutingZTrybemPodjecia()
        {
            var komunikacja = new Komunikacja { Odpowiedz = "{\"result\":\"OK\",\"response\":{\"packages\":[" + Paczka("11", "EX1") + "]}}" };

            new SwiatPrzesylekApiService(new KontoSwiatPrzesylek(), komunikacja).ZapiszList(List(false));

            Assert.EndsWith("courier/create-pre-routing", komunikacja.Url);
            var opcje = JObject.Parse(komunikacja.Wyslane)["options"];
            // ZUmowy pickup is sent as pickup_mode 2, and with no assigned operator the operator
            // key is left out.
            Assert.Equal(2, (int)opcje["pickup_mode"]);
            Assert.Null(opcje["operator"]);
        }

        [Fact]
        public void ZapiszList_NieudanaPaczkaDajeBladIOstrzezenie()
        {
            // The second package entry has result FAIL, a log text and no ids.
            var komunikacja = new Komunikacja { Odpowiedz = "{\"result\":\"OK\",\"response\":{\"packages\":[" + Paczka("11", "EX1") + ",{\"result\":\"FAIL\",\"log\":\"za ciezka\"}]}}" };

            var stan = new SwiatPrzesylekApiService(new KontoSwiatPrzesylek(), komunikacja).ZapiszList(List(true));

            Assert.Equal(StatusPrzygotowaniaListu.PrzygotowanoList, stan.Status);
            // One failed package still leaves the list prepared. Its log text goes to Bledy,
            // followed by a general warning line.
            Assert.Equal(new[] { "za ciezka", "Niektóre zamówienia nie zostały przetworzone" }, stan.Bledy);
        }

        [Theory]
        [InlineData(",\"details\":{\"receiver.zip_code\":[\"Niepoprawny kod\",\"Za krotki\"]}", new[] { "12: Validation", "receiver.zip_code: Niepoprawny kod", "receiver.zip_code: Za krotki" })]
        [InlineData(",\"details\":[]", new[] { "12: Validation" })]
        public void ZapiszList_OdmowaDajeKodOpisISzczegoly(string szczegoly, string[] bledy)
        {
            // A top-level FAIL with error_code 12 and desc Validation. The theory supplies details
            // either as an object of field messages or as an empty array.
            var komunikacja = new Komunikacja { Odpowiedz = "{\"result\":\"FAIL\",\"error\":{\"error_code\":12,\"desc\":\"Validation\"" + szczegoly + "}}" };

            var stan = new SwiatPrzesylekApiService(new KontoSwiatPrzesylek(), komunikacja).ZapiszList(List(true));

            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, stan.Status);
            // The first line is code: desc, followed by one field: message line for each detail
            // message in order. For example, two zip_code messages give two lines, and empty
            // details add none.
            Assert.Equal(bledy, stan.Bledy);
        }
    }
}

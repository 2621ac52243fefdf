/*
 * Builds `InPostApiShipXService` over `Komunikacja`, an `IKomunikacjaShipX` that answers POST, GET
 * and DELETE from preset replies and records what was sent. `ZapiszList` posts the shipment JSON,
 * then polls with GET as many times as the account's `LiczbaOdpytan` allows. The posted body and
 * the returned state (status, numbers, errors) are then asserted. `UsunList` sends DELETE and
 * turns the reply into a result and a message. The `Collection` attribute puts the class in a
 * named xUnit collection, so it does not run in parallel with other classes in that collection.
 */
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// InPost ShipX (013): a list sent as a shipment through a stand-in communication object, and the replies read back.
    /// </summary>
    [Collection(LogujacePrzewoznicy.Nazwa)]
    public class ExternalInPostShipXTests
    {
        /// <summary>Answers POST/GET/DELETE from queues and keeps what was posted.</summary>
        class Komunikacja : IKomunikacjaShipX
        {
            /// <summary>
            /// `Wyslane` holds the JSON bodies posted, in order, and `Usuniete` holds the URLs sent
            /// to DELETE.
            /// </summary>
            public List<string> Wyslane = new List<string>();
            public List<string> Usuniete = new List<string>();
            /// <summary>
            /// Each queued reply pairs a body with the error flag that POST reports.
            /// </summary>
            public Queue<(string, bool)> OdpowiedziPost = new Queue<(string, bool)>();
            public Queue<string> OdpowiedziGet = new Queue<string>();
            public string OdpowiedzDelete = "";
            /// <summary>
            /// `Dequeue` throws when the queue is empty, so an extra GET or POST that a test did
            /// not expect fails that test.
            /// </summary>
            public string GET(string url, out bool czyBlad) { czyBlad = false; return OdpowiedziGet.Dequeue(); }
            /// <summary>
            /// The byte overloads give no data. This GET also reports an error.
            /// </summary>
            public byte[] GET(string url, out bool czyBlad, out string error, out string typ) { czyBlad = true; error = typ = null; return null; }
            /// <summary>
            /// The body is recorded before the reply is taken, so a rejected post can still be
            /// inspected.
            /// </summary>
            public string POST(string url, string jsonContent, out bool czyBlad) { Wyslane.Add(jsonContent); var (o, b) = OdpowiedziPost.Dequeue(); czyBlad = b; return o; }
            public byte[] POST(string url, string jsonContent, out string bledy, out string typ) { bledy = typ = null; return null; }
            /// <summary>
            /// DELETE returns `OdpowiedzDelete`, which is "" unless a test sets it.
            /// </summary>
            public string DELETE(string url, out bool czyBlad) { Usuniete.Add(url); czyBlad = false; return OdpowiedzDelete; }
        }

        static InPostApiShipXService Serwis(Komunikacja komunikacja, int liczbaOdpytan = 1)
        {
            // `CzasMiedzyOdpytaniami` 0 keeps polling from waiting, and the default single poll
            // means each test queues at most one GET reply.
            var konto = new KontoInPostShipX { IdOrganizacji = "7", Token = "t", LiczbaOdpytan = liczbaOdpytan, CzasMiedzyOdpytaniami = 0 };
            return new InPostApiShipXService(konto, komunikacja, null);
        }

        static ListInPostKurier Kurier()
        {
            var list = new ListInPostKurier { Usluga = UslugaInPostShipX.KurierStandard, SposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera, Referencja = "ZAM/1" };
            // The padded " PL " and "00-001 " check that the country code and post code are
            // trimmed.
            list.Odbiorca = new KontrahentInPostShipX { Nazwisko = "Nowak", Adres = new AdresInPostShipX { KodKraju = " PL ", KodPocztowy = "00-001 ", Miejscowosc = "Warszawa" } };
            list.Ubezpieczenie = new KwotaInPost { Kwota = 100m, Waluta = "PLN" };
            // The dimensions are sent multiplied by 10 (20.5 becomes 205), and the weight is sent
            // unchanged.
            list.Podpaczki.Add(new PodpaczkaInPostShipX { Dlugosc = 30, Szerokosc = 20.5m, Wysokosc = 10, Waga = 2.5m });
            // SMS becomes "sms", delivery by 9 becomes "forhour_9", and the weekend flag becomes
            // `end_of_week_collection`.
            list.UslugiDodatkowe = new UslugiDodatkoweShipX { SerwisSms = true, DoreczenieNaGodzine = DoreczenieNaGodzineShpiX.Do09, PaczkaWWeekend = true };
            return list;
        }

        /// <summary>
        /// This POST reply stands for a created shipment with id 5, and the following GET decides
        /// the outcome.
        /// </summary>
        const string Utworzony = "{\"id\":5,\"status\":\"created\"}";

        [Fact]
        public void ZapiszList_WysylaShipmentIOdczytujeNumery()
        {
            var komunikacja = new Komunikacja();
            komunikacja.OdpowiedziPost.Enqueue((Utworzony, false));
            // A confirmed shipment gives the list number, the operator id and each parcel's
            // number.
            komunikacja.OdpowiedziGet.Enqueue("{\"id\":5,\"status\":\"confirmed\",\"tracking_number\":\"TN1\",\"parcels\":[{\"id\":8,\"tracking_number\":\"P1\"}]}");

            var stan = Serwis(komunikacja).ZapiszList(Kurier());

            var json = JObject.Parse(komunikacja.Wyslane.Single());
            Assert.Equal("inpost_courier_standard", (string)json["service"]);
            Assert.Equal("dispatch_order", (string)json["custom_attributes"]["sending_method"]);
            Assert.Equal("PL", (string)json["receiver"]["address"]["country_code"]);
            Assert.Equal("00-001", (string)json["receiver"]["address"]["post_code"]);
            // Without cash on delivery the `cod` key is absent, not null. A key holding JSON null
            // would fail this `Assert.Null`.
            Assert.Null(json["cod"]);
            Assert.Equal(100m, (decimal)json["insurance"]["amount"]);
            Assert.Equal(new[] { 300m, 205m, 100m }, new[] { "length", "width", "height" }.Select(x => (decimal)json["parcels"][0]["dimensions"][x]));
            Assert.Equal(2.5m, (decimal)json["parcels"][0]["weight"]["amount"]);
            Assert.Equal(new[] { "sms", "forhour_9" }, json["additional_services"].Select(x => (string)x));
            Assert.True((bool)json["end_of_week_collection"]);

            Assert.Equal(StatusPrzygotowaniaListu.PrzygotowanoList, stan.Status);
            Assert.Equal("TN1", stan.NumerListu);
            Assert.Equal("5", stan.IdListuOperator);
            Assert.Equal("P1", stan.Podpaczki.Single().NumerPodpaczki);
        }

        [Fact]
        public void ZapiszList_PaczkomatZSzablonemIPobraniem()
        {
            var komunikacja = new Komunikacja();
            // The reply is flagged as an error, but this test checks only what was posted.
            komunikacja.OdpowiedziPost.Enqueue(("{}", true));
            var list = new ListInPostPaczkomaty { Usluga = UslugaInPostShipX.PaczkomatyStandard, SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie, PaczkomatDocelowy = "WAW01M" };
            list.Pobranie = new KwotaInPost { Kwota = 12.5m, Waluta = "PLN" };
            // Once a template is set, `dimensions` is left out even though a length is given.
            list.Podpaczki.Add(new PodpaczkaInPostShipX { Szablon = "small", Dlugosc = 30, Waga = 1 });

            Serwis(komunikacja).ZapiszList(list);

            var json = JObject.Parse(komunikacja.Wyslane.Single());
            Assert.Equal("inpost_locker_standard", (string)json["service"]);
            Assert.Equal("WAW01M", (string)json["custom_attributes"]["target_point"]);
            Assert.Equal(12.5m, (decimal)json["cod"]["amount"]);
            Assert.Null(json["insurance"]);
            Assert.Equal("small", (string)json["parcels"][0]["template"]);
            Assert.Null(json["parcels"][0]["dimensions"]);
        }

        [Fact]
        public void ZapiszList_OdrzuconyDajeOpisBleduZeSzczegolami()
        {
            var komunikacja = new Komunikacja();
            komunikacja.OdpowiedziPost.Enqueue(("{\"status\":400,\"error\":\"validation_failed\",\"message\":\"Invalid\",\"details\":{\"receiver\":{\"email\":\"invalid\"},\"reference\":\"too_long\"}}", true));

            // Nested objects only: Mono's JavaScriptSerializer leaves arrays under an object property as ArrayList, which the reader skips.
            var stan = Serwis(komunikacja).ZapiszList(Kurier());

            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, stan.Status);
            // The first line joins message, status and error. Each nested detail is then written
            // as its path joined by " - ", ending with the value.
            Assert.Equal(new[] { "Invalid (status: 400 - validation_failed)", "receiver - email - invalid", "reference - too_long" }, stan.Bledy);
        }

        [Fact]
        public void ZapiszList_NiedostepnaOfertaUsuwaList()
        {
            var komunikacja = new Komunikacja();
            komunikacja.OdpowiedziPost.Enqueue((Utworzony, false));
            // `offers_prepared` with unavailability reasons turns each reason into an error line.
            komunikacja.OdpowiedziGet.Enqueue("{\"id\":5,\"status\":\"offers_prepared\",\"offers\":[{\"id\":1,\"service\":{\"id\":\"inpost_courier_standard\"},\"unavailability_reasons\":[{\"receiver\":\"bad_post_code\"}]}]}");

            var stan = Serwis(komunikacja).ZapiszList(Kurier());

            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, stan.Status);
            // After the reason lines, the shipment is deleted, a line with its id is added, and
            // the operator id is cleared to "".
            Assert.Equal(new[] { "receiver - bad_post_code", "Usunieto błędny list o id: 5" }, stan.Bledy);
            Assert.Equal("", stan.IdListuOperator);
            Assert.EndsWith("/v1/shipments/5", komunikacja.Usuniete.Single());
        }

        [Fact]
        public void ZapiszList_BezNumeruPoOdpytaniachToBrakNumeru()
        {
            var komunikacja = new Komunikacja();
            komunikacja.OdpowiedziPost.Enqueue((Utworzony, false));
            // A shipment still "created" after the single poll is registered without a number but
            // keeps its id "5".
            komunikacja.OdpowiedziGet.Enqueue("{\"id\":5,\"status\":\"created\"}");

            var stan = Serwis(komunikacja).ZapiszList(Kurier());

            Assert.Equal(StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru, stan.Status);
            Assert.Equal("5", stan.IdListuOperator);
        }

        /// <summary>
        /// An empty reply means the shipment was deleted and gives an empty message. A "can not be
        /// taken" reply gives a fixed status message. Any other reply is prefixed with the API's
        /// own message.
        /// </summary>
        [Theory]
        [InlineData("", true, "")]
        [InlineData("{\"status\":400,\"message\":\"Action (cancel) can not be taken on shipment with status (confirmed).\"}", false, "Przesyłka posiada niedozwolony status")]
        [InlineData("{\"status\":404,\"message\":\"Not found\"}", false, "Wiadomość od API ShipX: Not found")]
        public void UsunList_OdczytujeOdpowiedz(string odpowiedz, bool oczekiwany, string poczatekWiadomosci)
        {
            var komunikacja = new Komunikacja { OdpowiedzDelete = odpowiedz };

            bool wynik = Serwis(komunikacja).UsunList("5", out string wiadomosc);

            Assert.Equal(oczekiwany, wynik);
            Assert.StartsWith(poczatekWiadomosci, wiadomosc);
        }
    }
}

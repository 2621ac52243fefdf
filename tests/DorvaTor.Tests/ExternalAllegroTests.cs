/*
 * Checks the Allegro shipment code against fixed inputs, with no network. A ListWza from List goes
 * through CreateShipmentRequestKonwerter or the older ParcelKonwerter, and the request is compared
 * field by field. WalidacjaListuWza is run on pairs of export method and service id. Hand-written
 * JSON is deserialized with Newtonsoft.Json and read back through GetBledy, GetStatus and
 * GetPaczki.
 */
using DorvaTor.External.Allegro;
using DorvaTor.External.Allegro.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Allegro (032): a list becomes the create-command of Wysyłam z Allegro (service and
    /// credentials, parties, parcels, insurance, cash on delivery); the export method must match a WZA service
    /// of the mapping table; the API's errors and shipment details are read back into the program's results.
    /// </summary>
    public class ExternalAllegroTests
    {
        /// <summary>
        /// The validation cases below show how the two ids differ: UpsKurier refuses a
        /// cash-on-delivery amount and UpsKurierPobranie requires one.
        /// </summary>
        const string UpsKurier = "0e4c7d59-64b6-4b06-89c3-c1d941506dd0";
        const string UpsKurierPobranie = "199d2a2a-7c90-4ca7-aaf3-c1d941506dd0";

        /// <summary>
        /// The service id joins the delivery method and the credentials with '#'. The default id
        /// therefore becomes UpsKurier and cred-1 in the request. The validation test writes to
        /// list.Pobranie.Kwota without creating either, so it needs a new ListWza to have both.
        /// </summary>
        static ListWza List(MetodaEksportuEnum metoda = MetodaEksportuEnum.WzAAllegroUpsDo10, string idUslugi = UpsKurier + "#cred-1")
        {
            var list = new ListWza { Guid = "cmd-1", IdUslugi = idUslugi, MetodaEksportu = metoda, Referencja = "FV/1", OpisPrzesylki = "książki" };
            list.Odbiorca = new KontrahentWza { Nazwisko = "Jan Nowak", NazwaFirmy = "Nowak sp.j.", Email = "j@n.pl", Telefon = "600", IdPunktuOdbioru = "POZ01", Adres = new AdresWza { Ulica = "Długa", NumerUlicy = "5", KodPocztowy = "30-002", Miasto = "Kraków", KodKraju = "PL", Stan = "małopolskie" } };
            list.Nadawca = new KontrahentWza { NazwaFirmy = "Sklep", Adres = new AdresWza { Miasto = "Łódź", KodKraju = "PL" } };
            // The box has all three dimensions and becomes PACKAGE. The envelope has only a weight
            // and becomes DOX.
            list.Paczki = new List<PaczkaWza> { new PaczkaWza { Typ = TypPaczkiWza.Paczka, Dlugosc = 40, Szerokosc = 30, Wysokosc = 20, Waga = 2.5m }, new PaczkaWza { Typ = TypPaczkiWza.Koperta, Waga = 0.3m } };
            return list;
        }

        [Fact]
        public void Get_PrzenosiUslugeStronyIPaczki()
        {
            var r = CreateShipmentRequestKonwerter.Get(List());
            var i = r.input;
            var o = i.receiver;

            // The id before '#' becomes deliveryMethodId and the part after it becomes
            // credentialsId. commandId comes from the list's Guid.
            Assert.Equal(new[] { "cmd-1", UpsKurier, "cred-1", "FV/1", "książki" }, new[] { r.commandId, i.deliveryMethodId, i.credentialsId, i.referenceNumber, i.description });
            Assert.Equal(new[] { "Jan Nowak", "Nowak sp.j.", "Długa", "5", "30-002", "Kraków", "małopolskie", "PL", "j@n.pl", "600", "POZ01" }, new[] { o.name, o.company, o.street, o.streetNumber, o.postalCode, o.city, o.state, o.countryCode, o.email, o.phone, o.point });
            Assert.Equal(new[] { "Sklep", "Łódź" }, new[] { i.sender.company, i.sender.city });
            Assert.Null(i.pickup);
            var p = i.packages[0];
            // Numbers become strings in their decimal form: 40 gives "40" and 2.5m gives "2.5",
            // with the units CENTIMETER and KILOGRAMS.
            Assert.Equal(new[] { "PACKAGE", "40", "30", "20", "CENTIMETER", "2.5", "KILOGRAMS" }, new[] { p.type, p.length.value, p.width.value, p.height.value, p.length.unit, p.weight.value, p.weight.unit });
            Assert.Equal(new[] { "DOX", "0.3" }, new[] { i.packages[1].type, i.packages[1].weight.value });
            // When no insurance and no cash-on-delivery amount are set, both sections stay null.
            Assert.Null(i.insurance);
            Assert.Null(i.cashOnDelivery);
        }

        [Fact]
        public void Get_UbezpieczenieIPobranieZDwomaMiejscamiPoPrzecinku()
        {
            var list = List();
            list.Ubezpieczenie = new KwotaWza { Wartosc = 100m, Waluta = "PLN" };
            list.Pobranie = new PobranieWza { Kwota = new KwotaWza { Wartosc = 12.5m, Waluta = "PLN" }, NumerKonta = "PL61109010140000071219812874", WlasicielKonta = "Sklep" };

            var i = CreateShipmentRequestKonwerter.Get(list).input;

            // Amounts get exactly two decimals: 100m gives "100.00" and 12.5m gives "12.50".
            Assert.Equal(new[] { "100.00", "PLN" }, new[] { i.insurance.amount, i.insurance.currency });
            Assert.Equal(new[] { "12.50", "PLN", "PL61109010140000071219812874", "Sklep" }, new[] { i.cashOnDelivery.amount, i.cashOnDelivery.currency, i.cashOnDelivery.iban, i.cashOnDelivery.ownerName });
        }

        [Theory]
        [InlineData(null, UpsKurier)]
        [InlineData("cred-9", UpsKurier + "#cred-9")]
        public void JakoUslugaDostawy_IdUslugiZPoswiadczeniamiWracaDoZlecenia(string poswiadczenia, string idUslugi)
        {
            var serwis = new GetavailabledeliveryservicesResponse.Service { id = new GetavailabledeliveryservicesResponse.Service.Id { deliveryMethodId = UpsKurier, credentialsId = poswiadczenia }, name = "Allegro Kurier UPS", carrierId = "UPS", owner = "ALLEGRO", additionalServices = new List<GetavailabledeliveryservicesResponse.Service.AdditionalService>() };
            var list = List();

            // The chosen service replaces the default id. With credentials it is written as
            // method#credentials, and without them as the bare method id. The bare id gives a null
            // credentialsId, not the default's cred-1.
            list.UstawUsluge(serwis.JakoUslugaDostawy());
            var i = CreateShipmentRequestKonwerter.Get(list).input;

            Assert.Equal(idUslugi, list.IdUslugi);
            Assert.Equal(new[] { UpsKurier, poswiadczenia }, new[] { i.deliveryMethodId, i.credentialsId });
        }

        /// <summary>
        /// Row one shows that a '#cred-1' suffix does not stop the method from matching. Rows three
        /// and four show a service whose contract does not fit the amount, 10 or 0. Row five shows
        /// that a DPD method paired with a UPS service finds no mapping.
        /// </summary>
        [Theory]
        [InlineData(MetodaEksportuEnum.WzAAllegroUpsDo10, UpsKurier + "#cred-1", 0, null)]
        [InlineData(MetodaEksportuEnum.WzAAllegroUpsDo10, UpsKurierPobranie, 10, null)]
        [InlineData(MetodaEksportuEnum.WzAAllegroUpsDo10, UpsKurier, 10, "umowa bez pobrania")]
        [InlineData(MetodaEksportuEnum.WzAAllegroUpsDo10, UpsKurierPobranie, 0, "umowa pobraniowa")]
        [InlineData(MetodaEksportuEnum.WzaAllegroDpd, UpsKurier, 0, "Nie znaleziono definicji umowy")]
        [InlineData(MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie, "0d69a62b-7a66-4bd1-9134-49dea68dccc8", 0, "identyfikator punktu")]
        public void Waliduj_MetodaEksportuMusiPasowacDoUslugiWzaIPobrania(MetodaEksportuEnum metoda, string idUslugi, int pobranie, string blad)
        {
            var list = List(metoda, idUslugi);
            // A point-pickup list gets a point id of one space, so that case shows a blank id
            // counts as missing.
            list.Odbiorca.IdPunktuOdbioru = metoda == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie ? " " : "POZ01";
            list.Pobranie.Kwota.Wartosc = pobranie;

            var bledy = WalidacjaListuWza.Waliduj(list);

            Assert.Equal(blad == null ? 0 : 1, bledy.Count);
            // With no expected error, SingleOrDefault gives null and the check becomes ""
            // containing "", which always holds.
            Assert.Contains(blad ?? "", bledy.SingleOrDefault() ?? "");
        }

        [Fact]
        public void GetBledy_OdpowiedzBleduApiDajeKodyIKomunikaty()
        {
            var odpowiedz = JsonConvert.DeserializeObject<ErrorResponse>("{\"error\":\"invalid_token\",\"error_description\":\"expired\",\"errors\":["
                + "{\"code\":\"VALIDATION\",\"message\":\"bad\",\"userMessage\":\"Zły kod pocztowy\",\"path\":\"receiver.postalCode\"},{\"code\":\"E2\",\"message\":\"Za ciężka\",\"userMessage\":\"\"}]}");

            // The top-level error gives "error: error_description". Each listed error gives "code:
            // userMessage", with its path in brackets when present. E2 has an empty userMessage,
            // so it falls back to message.
            Assert.Equal(new[] { "invalid_token: expired", "VALIDATION: Zły kod pocztowy (receiver.postalCode)", "E2: Za ciężka" }, odpowiedz.GetBledy());
        }

        [Fact]
        public void GetPaczki_SzczegolyPrzesylkiDajaNumeryWagiITypyPaczek()
        {
            var odpowiedz = JsonConvert.DeserializeObject<ShipmentDetailsResponse>("{\"canceledDate\":\"2024-03-05T10:00:00Z\",\"packages\":["
                + "{\"waybill\":\"A1\",\"type\":\"DOX\",\"length\":{\"value\":\"40\"},\"width\":{\"value\":\"30\"},\"height\":{\"value\":\"20\"},\"weight\":{\"value\":\"1.5\"}},"
                + "{\"waybill\":\"A2\",\"type\":\"OTHER\",\"length\":{\"value\":\"1\"},\"width\":{\"value\":\"1\"},\"height\":{\"value\":\"1\"},\"weight\":{\"value\":\"30\"}}]}");

            var paczki = odpowiedz.GetPaczki();

            // A canceledDate in the details gives the status Anulowany.
            Assert.Equal(StatusListuWAllegroWza.Anulowany, odpowiedz.GetStatus());
            // Assert.Equal on object arrays compares the boxed values with their types. So Waga
            // must be the decimal 1.5m and the dimensions must be ints parsed from "40", "30" and
            // "20". DOX maps back to Koperta and OTHER to Paczka.
            Assert.Equal(new object[] { "A1", 1.5m, 40, 30, 20, TypPaczkiWza.Koperta }, new object[] { paczki[0].NumerPaczki, paczki[0].Waga, paczki[0].Dlugosc, paczki[0].Szerokosc, paczki[0].Wysokosc, paczki[0].Typ });
            Assert.Equal(new object[] { "A2", 30m, TypPaczkiWza.Paczka }, new object[] { paczki[1].NumerPaczki, paczki[1].Waga, paczki[1].Typ });
        }

        [Fact]
        public void ParcelKonwerter_StareApiWysylaPobranieIUslugiTylkoGdySa()
        {
            var zPobraniem = List(idUslugi: "uuid-uslugi");
            zPobraniem.Pobranie = new PobranieWza { Kwota = new KwotaWza { Wartosc = 12.5m, Waluta = "PLN" }, Ekspres = true };
            zPobraniem.UslugiDodatkowe = new List<string> { "ADDITIONAL_HANDLING" };

            var z = ParcelKonwerter.Konwertuj(zPobraniem);
            var bez = ParcelKonwerter.Konwertuj(List());

            Assert.Equal(new object[] { "uuid-uslugi", "FV/1", "Sklep", "POZ01", "Kraków" }, new object[] { z.serviceId, z.label.referenceNumber, z.label.sender.company, z.receiver.pointId, z.receiver.address.city });
            // Ekspres becomes express. An id without '#' goes whole into serviceId, and the amount
            // takes the same two-decimal form.
            Assert.Equal(new object[] { "12.50", "PLN", true }, new object[] { z.additionalServices.cashOnDelivery.value.amount, z.additionalServices.cashOnDelivery.value.currency, z.additionalServices.cashOnDelivery.express });
            Assert.Equal(new[] { "ADDITIONAL_HANDLING" }, z.additionalServices.options);
            // The ?? folds both fields into one check: the expression is null only when
            // cashOnDelivery and options are both null.
            Assert.Null(bez.additionalServices.cashOnDelivery ?? (object)bez.additionalServices.options);
        }
    }
}

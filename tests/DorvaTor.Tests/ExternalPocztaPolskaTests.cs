/*
 * Checks the conversion of a model business shipment into the service's request types, the XML
 * that XmlSerializer writes from them, the gathering of errors from a service reply, the layout of
 * an ordinary letter's label, and the client's receive timeout. The Biznesowa and Adres helpers
 * build one filled shipment that most tests share, each test taking its own new copy. The
 * converters are static and keep no state, so the tests can run in any order.
 */
using DevExpress.XtraReports.UI;
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.External.PocztaPolska.ETYKIETY;
using DorvaTor.External.PocztaPolska.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The Poczta Polska carrier (009): a shipment of the model turned into the ENadawca request by its converters,
    /// the request serialized as the service's XML, the service's errors read back, and the own label of an ordinary
    /// letter (ListZwyklyEtykieta) laid out. No network.
    /// </summary>
    public class ExternalPocztaPolskaTests
    {
        /// <summary>
        /// Every field is filled, flat number and tax number included, so an assertion can trace
        /// each field into the converted address.
        /// </summary>
        static AdresPoczty Adres(string nazwa) => new AdresPoczty
        {
            Nazwa = nazwa, Ulica = "Długa", NumerDomu = "5", NumerLokalu = "2", KodPocztowy = "00-950", Miejscowosc = "Warszawa",
            Kraj = "Polska", Telefon = "221112233", Email = "jan@example.com", NIP = "5250001009"
        };

        /// <summary>
        /// One shipment that uses every converted part: cash on delivery, insurance, confirmation
        /// of delivery, the fragile flag and two parcels of their own.
        /// </summary>
        static Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType Biznesowa()
        {
            var przesylka = new Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType
            {
                guid = "G1", opis = "ZK 1/2024", adres = Adres("Jan Kowalski"), nadawca = Adres("Sklep Sp. z o.o."),
                masa = 3000, masaSpecified = true, gabaryt = GabarytBiznesowaType.M, wartosc = 15000, ostroznie = true,
                pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType { kwotaPobrania = 12345, nrb = "12 3456 7890", sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY, tytulem = "FV 1/2024" },
                ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType { rodzaj = RodzajUbezpieczeniaType.STANDARD, kwota = 150m },
                epo = RodzajeEpoPoczty.Uproszczone
            };
            // The parcels go into the untyped Items array; the converter turns each one into
            // subPrzesylkaBiznesowaType in the same order.
            przesylka.Items = new object[]
            {
                new Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType { guid = "G1-1", masa = 1200, masaSpecified = true, gabaryt = GabarytBiznesowaType.S },
                new Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType { guid = "G1-2", masa = 800, masaSpecified = true, gabaryt = GabarytBiznesowaType.XS, Niestandard = true }
            };
            return przesylka;
        }

        // ---------- a shipment of the model becomes the ENadawca shipment ----------

        [Fact]
        public void PrzesylkaBiznesowa_AdresyPobranieUslugiIPaczki()
        {
            // Konwertuj returns the service's general shipment type, and the cast throws
            // InvalidCastException if a business shipment is turned into any other class.
            var en = (przesylkaBiznesowaType)PrzesylkaTypeKonwerter.Konwertuj(Biznesowa());

            Assert.Equal("Jan Kowalski", en.adres.nazwa);
            Assert.Equal("00-950", en.adres.kodPocztowy);
            Assert.Equal("2", en.adres.numerLokalu);
            Assert.Equal("5250001009", en.adres.nip);
            Assert.Equal("Sklep Sp. z o.o.", en.nadawca.nazwa);
            // cash on delivery: amount in grosze as given, account number without spaces
            Assert.Equal(12345, en.pobranie.kwotaPobrania);
            // The converter strips the spaces from the account number, so "12 3456 7890" becomes
            // "1234567890".
            Assert.Equal("1234567890", en.pobranie.nrb);
            Assert.Equal(sposobPobraniaType.RACHUNEK_BANKOWY, en.pobranie.sposobPobrania);
            Assert.Equal("FV 1/2024", en.pobranie.tytulem);
            // services: insurance in grosze, confirmation of delivery, fragile
            Assert.Equal(15000m, en.ubezpieczenie.kwota);
            Assert.IsType<EPOSimpleType>(en.epo);
            // The value alone is not enough: XmlSerializer writes ostroznie only while
            // ostroznieSpecified is true.
            Assert.True(en.ostroznie && en.ostroznieSpecified);
            // Setting wartosc to 15000 in the model is what turns on wartoscSpecified.
            Assert.True(en.wartoscSpecified);
            Assert.Equal(3000, en.masa);
            Assert.Equal(gabarytBiznesowaType.M, en.gabaryt);
            // parcels with their own weights and sizes
            var paczki = en.Items.Cast<subPrzesylkaBiznesowaType>().ToList();
            Assert.Equal(new[] { "G1-1", "G1-2" }, paczki.Select(p => p.guid));
            Assert.Equal(new[] { 1200, 800 }, paczki.Select(p => p.masa));
            Assert.Equal(gabarytBiznesowaType.XS, paczki[1].gabaryt);
            Assert.True(paczki[1].niestandardowa && paczki[1].niestandardowaSpecified);
            // The first parcel never sets Niestandard, so its Specified flag stays false and the
            // attribute is left out of the XML.
            Assert.False(paczki[0].niestandardowaSpecified);
        }

        [Fact]
        public void BezPobraniaIUbezpieczenia_ElementowNieMa()
        {
            var przesylka = Biznesowa();
            // A zero amount stands for no cash on delivery and no insurance: the converter then
            // creates no element at all, instead of an element holding 0.
            przesylka.pobranie.kwotaPobrania = 0;
            przesylka.ubezpieczenie.kwota = 0;
            // Brak yields a null epo, while Uproszczone yields EPOSimpleType, as the first test
            // shows.
            przesylka.epo = RodzajeEpoPoczty.Brak;

            var en = (przesylkaBiznesowaType)PrzesylkaTypeKonwerter.Konwertuj(przesylka);

            Assert.Null(en.pobranie);
            Assert.Null(en.ubezpieczenie);
            Assert.Null(en.epo);
        }

        [Fact]
        public void AddShipment_SerializujeSieJakXmlUslugi()
        {
            // The shipment goes into the przesylki array, which is typed as the general shipment,
            // so the serializer has to name the real class in xsi:type.
            var zapytanie = new addShipment { przesylki = new[] { PrzesylkaTypeKonwerter.Konwertuj(Biznesowa()) } };
            var xml = new StringWriter();
            // XmlSerializer leaves out each member whose matching *Specified property is false,
            // and the assertions below depend on that.
            new XmlSerializer(typeof(addShipment)).Serialize(xml, zapytanie);
            string tekst = xml.ToString();

            // the service's fields go as attributes; what is not Specified stays out
            Assert.Contains("xsi:type=\"q1:przesylkaBiznesowaType\"", tekst);
            // The account number is already without spaces here, so the conversion and the
            // serialization are checked together.
            Assert.Contains("<pobranie kwotaPobrania=\"12345\" nrb=\"1234567890\" sposobPobrania=\"RACHUNEK_BANKOWY\"", tekst);
            Assert.Contains("<subPrzesylka guid=\"G1-2\" masa=\"800\" gabaryt=\"XS\" niestandardowa=\"true\" />", tekst);
            // idBufor is never set on the request, so it must not appear in the XML at all.
            Assert.DoesNotContain("idBufor", tekst);

            // the voivodeship of the post offices' query goes as its code
            var placowki = new StringWriter();
            // The Item14 member is written as its XML enum value, the number 14, and not as the
            // member's name.
            new XmlSerializer(typeof(getPlacowkiPocztowe)).Serialize(placowki, new getPlacowkiPocztowe { idWojewodztwo = idWojewodztwoType.Item14 });
            Assert.Contains("<idWojewodztwo>14</idWojewodztwo>", placowki.ToString());
            // The enum must have exactly 16 members; adding or dropping one fails this check.
            Assert.Equal(16, Enum.GetValues(typeof(idWojewodztwoType)).Length);
        }

        // ---------- answers and errors of the service ----------

        [Fact]
        public void BledyOdpowiedzi_ZbieraneZeWszystkichPozycjiIOpisane()
        {
            // Three reply items: the first has one error, the second has none, and the third has
            // an error without a guid. Errors are gathered only from the items that have them.
            var odpowiedz = new[]
            {
                new addShipmentResponseItemType { guid = "G1", numerNadania = "00259007731234567890", error = new[] { new errorType { errorNumber = 12, errorDesc = "Brak adresu", guid = "G1" } } },
                new addShipmentResponseItemType { guid = "G1-1", numerNadania = "00259007731234567891" },
                new addShipmentResponseItemType { guid = "G1-2", error = new[] { new errorType { errorNumber = 7, errorDesc = "Zła masa" } } }
            };

            // The collected errors keep the order of the reply items, so "12" comes before "7".
            var bledy = ErrorTypeKonwerter.ZbierzBledyZOdpowiedzi(odpowiedz);

            // Each error is turned into "number: description".
            Assert.Equal(new List<string> { "12: Brak adresu", "7: Zła masa" }, ErrorTypeKonwerter.KonwertujNaString(bledy));
            var model = ErrorTypeKonwerter.Konwertuj(bledy.ToArray());
            Assert.Equal("G1", model[0].guid);
            Assert.Equal(7, model[1].errorNumber);
            // A null input gives an empty result rather than an exception, both for the array
            // overload and for the list overload.
            Assert.Empty(ErrorTypeKonwerter.Konwertuj((errorType[])null));
            Assert.Empty(ErrorTypeKonwerter.KonwertujNaString((List<errorType>)null));
        }

        // ---------- the own label of an ordinary letter ----------

        [Fact]
        public void EtykietaListuZwyklego_NadawcaUmowaDataIAdresatNaSwoichMiejscach()
        {
            // ToString("N") gives 32 hex digits with no hyphens, the form the label's record uses.
            var list = new RekordListuPoczty { NumerGuid = Guid.NewGuid().ToString("N"), Adres = Adres("Jan Kowalski") };
            string nl = Environment.NewLine;

            var etykieta = new ListZwyklyEtykieta(list, "Sklep Sp. z o.o.", "OPŁATA POBRANA", new DateTime(2024, 3, 5));

            // The page size is given in the report's units; the tuple compares width and height in
            // one step.
            Assert.Equal((591, 394), (etykieta.PageWidth, etykieta.PageHeight));
            // The labels are read across all bands in the order of bands and controls, so the
            // asserted order also checks where each label was added.
            var napisy = etykieta.Bands.SelectMany(b => b.Controls).OfType<XRLabel>()
                .Select(l => (l.LocationFloat.X, l.LocationFloat.Y, l.Text)).ToList();
            // The recipient text keeps a space after the name before the line break, and the
            // street line is made from street, house number, "m." and flat number. The date is
            // written as two-digit day and month with a four-digit year, separated by dots.
            Assert.Equal(new[]
            {
                (20f, 20f, "Nadawca:" + nl + "Sklep Sp. z o.o."),
                (320f, 20f, "OPŁATA POBRANA" + nl + "Data nadania: 05.03.2024"),
                (250f, 200f, "Adresat:" + nl + "Jan Kowalski " + nl + "Długa 5 m. 2" + nl + "00-950 Warszawa" + nl + "Polska")
            }, napisy);

            // a guid missing from the data gives a label without the recipient
            var bezListu = new ListZwyklyEtykieta(null, "Sklep", "Umowa", new DateTime(2024, 3, 5));
            // With no record, the recipient label holds only its heading and a line break; it is
            // still the last label.
            Assert.Equal("Adresat:" + nl, bezListu.Bands.SelectMany(b => b.Controls).OfType<XRLabel>().Last().Text);
        }

        // ---------- the account's time limit (Limit czasu, 60 on a new account) is in seconds ----------

        [Theory]
        [InlineData(typeof(External.PocztaPolska.EnService))]
        [InlineData(typeof(External.PocztaPolska.EnApiService))]
        public void LimitCzasuKontaWSekundach(Type typ)
        {
            // The public constructor takes the account, and with a new account the time limit is
            // 60; the client is built inside this constructor.
            var serwis = Activator.CreateInstance(typ, new KontoPocztyPolskiej());

            // Reflection reads the private _client field; if that field is renamed, GetField
            // returns null and the test fails with a NullReferenceException.
            object wartosc = serwis.GetType().GetField("_client", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(serwis);
            // Walks client.Endpoint.Binding.ReceiveTimeout one property at a time, each step
            // reading from the previous value.
            foreach (var nazwa in new[] { "Endpoint", "Binding", "ReceiveTimeout" })
                wartosc = wartosc.GetType().GetProperty(nazwa).GetValue(wartosc);
            // The account's limit of 60 must give 60 seconds; a value read as minutes or
            // milliseconds would not be equal.
            Assert.Equal(TimeSpan.FromSeconds(60), wartosc);
        }
    }
}

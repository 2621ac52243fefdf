/*
 * Checks how the CzechLogistic part turns a ListCzechLogistic into parcel JSON and how it reads
 * collections back. Wyslane reaches the internal converter through reflection and serialises its
 * result with Newtonsoft.Json, so the assertions see the same property names the service sends.
 * List builds one fixed list that each test changes before converting. The carrier code and parcel
 * type come either from an export method plus a parcel type (ZMetody) or straight from a
 * delivery-method object (ZeSposobuDostawy). The tests cover both paths and their failure
 * messages, the BookKonwerter request and response mapping, and a ZapiszList call that stops on a
 * blank country code.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.External.CzechLogistic.KONWERTERY;
using DorvaTor.External.CzechLogistic.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.CzechLogistic (004): a list becomes the parcel JSON of POST parcels (carrier code and
    /// parcel type, recipient, weight, cash on delivery); collections and their parcels are read back from the
    /// carrier's answer.
    /// </summary>
    public class ExternalCzechLogisticTests
    {
        /// <summary>
        /// The JSON that ZapiszList sends: the part's internal converter, serialised as the service does.
        /// </summary>
        static JObject Wyslane(ListCzechLogistic list)
        {
            // The type is looked up by its full name with throwOnError true, so a renamed or moved
            // converter fails here with a load exception instead of a null reference later.
            var konwerter = typeof(CzechLogisticApiService).Assembly.GetType("DorvaTor.External.CzechLogistic.KONWERTERY.ListCzechLogisticKonwerter", true);
            // Passing a null target calls Konwertuj as a static method. Reflection wraps anything
            // it throws in TargetInvocationException, so the inner exception is rethrown and tests
            // can assert the converter's own exception type and message.
            try { return JObject.Parse(JsonConvert.SerializeObject(konwerter.GetMethod("Konwertuj").Invoke(null, new object[] { list }))); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// With the defaults CzechLogisticGls and Paczka, the first test expects carrierCode "gls"
        /// and type "parcel".
        /// </summary>
        static ListCzechLogistic List(MetodaEksportuEnum metoda = MetodaEksportuEnum.CzechLogisticGls, TypPaczkiCzechLogistic typ = TypPaczkiCzechLogistic.Paczka)
        {
            // Each value comes back as text in the first test: LiczbaPaczek 2 as quantity "2",
            // Waga 3.5m as weight "3.5", KwotaPobrania 120.5m as cod "120.5" and
            // KwotaUbezpieczenia 0m as insurance "0".
            var list = new ListCzechLogistic { NumerZbioru = "B-7", LiczbaPaczek = 2, Waga = 3.5m, KwotaPobrania = 120.5m, KwotaUbezpieczenia = 0m, NumerReferencyjny = "FV1" };
            // ZMetody sets the carrier route from the method and parcel type. A later
            // ZeSposobuDostawy call replaces it, as the delivery-method test expects "zasielSk"
            // rather than "gls".
            list.ZMetody(metoda, typ);
            // KodKraju "CZ" is not among the asserted JSON fields; the ZapiszList test blanks it
            // to reach its early error.
            list.Odbiorca = new OdbiorcaCzechLogistic { Nazwa = "Jan Novák", Miasto = "Praha", Region = "Praha", KodKraju = "CZ", KodPocztowy = "11000", Ulica = "Dlouhá", NumerDomu = "5", Email = "j@n.cz", Telefon = "+420 1" };
            return list;
        }

        [Fact]
        public void Konwertuj_PrzenosiZbiorOdbiorceWageIPobranie()
        {
            var j = Wyslane(List());

            // j[p] gives null for a missing key and ToString would then throw, so every listed key
            // must exist in the JSON; geispontId, with no point chosen, reads as empty text.
            Assert.Equal(new[] { "B-7", "gls", "parcel", "2", "3.5", "120.5", "0", "FV1", "" },
                new[] { "bookNr", "carrierCode", "type", "quantity", "weight", "cod", "insurance", "reference", "geispontId" }.Select(p => j[p].ToString()));
            Assert.Equal(new[] { "Jan Novák", "Praha", "Praha", "11000", "Dlouhá", "5", "j@n.cz", "+420 1" },
                new[] { "recipientName", "recipientCity", "recipientRegion", "recipientPostCode", "recipientStreet", "recipientAddressNr", "recipientEmail", "recipientTel" }.Select(p => j[p].ToString()));
        }

        /// <summary>
        /// Each row pairs an export method and a parcel type with the expected carrierCode and
        /// type; the plain DPD method is accepted here and maps to "dpdro".
        /// </summary>
        [Theory]
        [InlineData(MetodaEksportuEnum.CzechLogistic123Kurier, TypPaczkiCzechLogistic.Koperta, "123kurier", "letter")]
        [InlineData(MetodaEksportuEnum.DPD, TypPaczkiCzechLogistic.Geispoint, "dpdro", "geispoint")]
        [InlineData(MetodaEksportuEnum.CzechLogisticCp, TypPaczkiCzechLogistic.Balikdobalikovny, "CP", "balikdobalikovny")]
        [InlineData(MetodaEksportuEnum.CzechLogisticSp, TypPaczkiCzechLogistic.Paleta, "SP", "pallet")]
        public void Konwertuj_MetodaITypPaczkiDajaKodPrzewoznikaITyp(MetodaEksportuEnum metoda, TypPaczkiCzechLogistic typ, string kod, string typWyslany)
        {
            var j = Wyslane(List(metoda, typ));

            Assert.Equal(new[] { kod, typWyslany }, new[] { (string)j["carrierCode"], (string)j["type"] });
        }

        [Fact]
        public void Konwertuj_SposobDostawyPrzewoznikaPodajeKodITypWprost()
        {
            var list = List();
            // Kod and Typ from the delivery-method object pass through unchanged, so values no
            // enum covers, such as "zasielSk" and "point", still reach the JSON.
            list.ZeSposobuDostawy(new SposobDostawyCzechLogistic { Kod = "zasielSk", Typ = "point" });

            var j = Wyslane(list);

            Assert.Equal(new[] { "zasielSk", "point" }, new[] { (string)j["carrierCode"], (string)j["type"] });
        }

        [Theory]
        [InlineData(null, "Brak obiektu ze sposobem dostawy (null)")]
        [InlineData("", "Nieprawidłowy sposób dostawy: Brak typu sposobu dostawy")]
        public void Konwertuj_BrakAlboNiepelnySposobDostawyToBlad(string typ, string blad)
        {
            var list = List();
            // A null object and an empty Typ fail with different messages. Both surface as plain
            // Exception, and Assert.Throws requires that exact type, not a subclass.
            list.ZeSposobuDostawy(typ == null ? null : new SposobDostawyCzechLogistic { Kod = "gls", Typ = typ });

            Assert.Equal(blad, Assert.Throws<Exception>(() => Wyslane(list)).Message);
        }

        [Fact]
        public void Konwertuj_MetodaSpozaPosrednikaToBlad()
        {
            // FedEx is not one of the methods this converter maps, and the converter rejects it
            // with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Wyslane(List(MetodaEksportuEnum.FedEx)));
        }

        [Fact]
        public void BookKonwerter_ZbiorDoZapytaniaIZOdpowiedzi()
        {
            // The request carries the country as the enum's name and the posting date as
            // year-month-day text.
            var zapytanie = BookKonwerter.CreateRequest(new NowyZbior { Kraj = KrajCzechLogistic.SK, DataNadania = new DateTime(2024, 3, 5), Komentarz = "k" });
            // isOpen is an int in the answer; 1 is read as CzyOtwarty true and, in the BookInfoRaw
            // case, 0 as false.
            var zbior = BookKonwerter.Konwertuj(new BookFullInfo
            {
                nr = "B-9", countryCode = "HU", postingDate = "2024-03-06", isOpen = 1,
                parcels = new[] { new ParcelInfo { trackingNr = "T1", trackingLink = "http://t/T1", carrier = "GLS", carrierCode = "gls", internalNr = "I1" } }
            });

            Assert.Equal(new[] { "SK", "2024-03-05", "k" }, new[] { zapytanie.countryCode, zapytanie.postingDate, zapytanie.comments });
            Assert.Equal(new object[] { "B-9", KrajCzechLogistic.HU, new DateTime(2024, 3, 6), true }, new object[] { zbior.DaneZbioru.Numer, zbior.DaneZbioru.Kraj, zbior.DaneZbioru.DataNadania, zbior.DaneZbioru.CzyOtwarty });
            var paczka = Assert.Single(zbior.Paczki);
            // Numer and NumerTrackingu are both expected to be trackingNr "T1"; internalNr is not
            // expected in any asserted field.
            Assert.Equal(new[] { "T1", "T1", "http://t/T1", "GLS", "gls" }, new[] { paczka.Numer, paczka.NumerTrackingu, paczka.LinkTrackingu, paczka.Kurier, paczka.KodKuriera });
            // Without a parcels array the result still holds an empty Paczki collection rather
            // than null.
            Assert.Empty(BookKonwerter.Konwertuj(new BookFullInfo { nr = "B-1", countryCode = "CZ", postingDate = "2024-01-01" }).Paczki);
            Assert.False(BookKonwerter.Konwertuj(new BookInfoRaw { nr = "B-2", countryCode = "CZ", postingDate = "2024-01-01", isOpen = 0 }).CzyOtwarty);
        }

        [Fact]
        public void ZapiszList_BezKoduKrajuOdbiorcyNicNieWysyla()
        {
            var list = List();
            // A single space must count as a missing country code, so blank text is rejected just
            // like empty text.
            list.Odbiorca.KodKraju = " ";

            // ZapiszList reports the problem in its returned status instead of throwing, and a
            // bare KontoCzechLogistic is enough because nothing is sent.
            var stan = new CzechLogisticApiService(new KontoCzechLogistic()).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.Blad, stan.Status);
            Assert.Equal(new[] { "Brak podanego kodu kraju odbiorcy" }, stan.Bledy);
        }
    }
}

/*
 * Checks the converter that turns a carrier list into create_order request data, and the check
 * that a reply holds at least one list number. List builds a fully filled input; each test takes a
 * fresh copy and changes only the fields it examines. NaRequest is called directly and returns the
 * request object, so no HTTP call is made. The reply test deserializes hand-written JSON with
 * Json.NET and calls CzySaNumeryListow on the result.
 */
using DorvaTor.External.Polkurier.KONWERTERY;
using DorvaTor.External.Polkurier.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using Newtonsoft.Json;
using System;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Polkurier (035): a list turned into the create_order data, and the check the reply must pass.
    /// The reply itself is read inside the service from its own HTTP call.
    /// </summary>
    public class ExternalPolkurierTests
    {
        /// <summary>
        /// Returns a new list on every call, so a test that mutates it cannot affect the others;
        /// every field NaRequest reads is filled with a value that is easy to tell apart in the
        /// assertions.
        /// </summary>
        static ListPolkurier List()
        {
            var list = new ListPolkurier
            {
                TypPrzesylki = new KodNazwa("box", "Paczka"), Przewoznik = new KodNazwa("DPD", "DPD"), Opis = "odziez", Ubezpieczenie = 300m,
                DokumentyZwrotne = true, DostawaWeekendowa = true,
                Podjecie = new PodjeciePolkurier { Data = new DateTime(2024, 3, 5), GodzinaOd = "09:00", GodzinaDo = "15:00" },
                Pobranie = new PobraniePolkurier { Kwota = 99m, NumerKonta = "61 1090 1014", Typ = TypPobraniaPolkurier.OneD, TypZwrotu = TypZwrotuPobraniaPolkurier.BA }
            };
            list.Nadawca = new AdresPolkurier { NazwaFirmy = "Sklep", Telefon = "500400300", KodKraju = "PL" };
            list.Odbiorca = new AdresPolkurier { Osoba = "Jan Nowak", Ulica = "Polna", NumerDomu = "1", NumerLokalu = "4", KodPocztowy = "00-001", Miasto = "Warszawa", Telefon = "600100200", KodKraju = "PL", KodPunktu = "WAW01" };
            list.Paczki.Add(new PaczkaPolkurier { Typ = TypPaczkiPolkurier.NST, Liczba = 2, Waga = 1.5m, Dlugosc = 30, Szerokosc = 20, Wysokosc = 10 });
            return list;
        }

        [Fact]
        public void NaRequest_ListNaZamowienie()
        {
            var dane = ListPolkurierKonwerter.NaRequest(List());

            Assert.Equal(("box", "DPD", "odziez", 300m), (dane.shipmenttype, dane.courier, dane.description, dane.insurance));
            // Only the keys whose value is true are compared, in order: with return documents and
            // weekend delivery both set, exactly ROD and WEEK_COLLECTION are on.
            Assert.Equal(new[] { "ROD", "WEEK_COLLECTION" }, dane.courierservice.Where(x => x.Value).Select(x => x.Key));
            // Phone numbers are sent as numbers, not text, so the string 600100200 is expected
            // back as the int 600100200.
            Assert.Equal(("Jan Nowak", "Polna", "1", "4", "00-001", 600100200, "WAW01"), (dane.recipient.person, dane.recipient.street, dane.recipient.housenumber, dane.recipient.flatnumber, dane.recipient.postcode, dane.recipient.phone, dane.recipient.point_id));
            Assert.Equal(("Sklep", 500400300), (dane.sender.company, dane.sender.phone));
            // The bank account loses its spaces ("61 1090 1014" becomes "6110901014"), and the
            // enum values are sent as short codes such as 1D and BA.
            Assert.Equal((99m, "6110901014", "1D", "BA"), (dane.COD.codamount, dane.COD.codbankaccount, dane.COD.codtype, dane.COD.return_cod));
            // nocourierorder stays false because CzyNadanieWlasne is never set in List; the pickup
            // date is written as yyyy-MM-dd text and the hours pass through unchanged.
            Assert.Equal((false, "2024-03-05", "09:00", "15:00"), (dane.pickup.nocourierorder, dane.pickup.pickupdate, dane.pickup.pickuptimefrom, dane.pickup.pickuptimeto));
            var paczka = Assert.Single(dane.packs);
            Assert.Equal(("NST", 2, 1.5m, 30, 20, 10), (paczka.type, paczka.amount, paczka.weight, paczka.length, paczka.width, paczka.height));
        }

        [Fact]
        public void NaRequest_BezUslugINumeruKontaNadanieWlasne()
        {
            var list = List();
            // Switching both service flags off should leave no entry in courierservice at all, not
            // keys set to false.
            list.DokumentyZwrotne = list.DostawaWeekendowa = false;
            list.CzyNadanieWlasne = true;
            // An account number made only of a space is sent as "0" instead of failing the numeric
            // parse.
            list.Pobranie.NumerKonta = " ";
            list.Pobranie.Typ = TypPobraniaPolkurier.S;

            var dane = ListPolkurierKonwerter.NaRequest(list);

            Assert.Empty(dane.courierservice);
            Assert.Equal(("0", "S"), (dane.COD.codbankaccount, dane.COD.codtype));
            // Own posting (CzyNadanieWlasne) is what sets nocourierorder.
            Assert.True(dane.pickup.nocourierorder);
        }

        [Theory]
        [InlineData("+48 600100200", "61 1090")]
        [InlineData("600100200", "PL61 1090")]
        public void NaRequest_NieliczbowyTelefonLubKontoPrzerywa(string telefon, string konto)
        {
            var list = List();
            list.Odbiorca.Telefon = telefon;
            list.Pobranie.NumerKonta = konto;

            // Each case breaks one value: a phone with "+" and a space, or an account containing
            // letters. Assert.Throws matches Exception exactly, so the converter must throw the
            // base type and not a subclass.
            Assert.Throws<Exception>(() => ListPolkurierKonwerter.NaRequest(list));
        }

        [Theory]
        [InlineData("[\"0000123\"]", true)]
        [InlineData("[]", false)]
        [InlineData("null", false)]
        public void Odpowiedz_ZamowienieWymagaNumeruListu(string etykiety, bool oczekiwany)
        {
            // The label array is spliced into the JSON text. An array holding a number gives true,
            // while an empty array or a JSON null gives false.
            var odpowiedz = JsonConvert.DeserializeObject<CreateOrderResponse>("{\"status\":\"success\",\"response\":{\"order_number\":\"PK1\",\"label\":" + etykiety + "}}");

            Assert.Equal(oczekiwany, odpowiedz.CzySaNumeryListow());
        }
    }
}

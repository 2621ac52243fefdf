/*
 * Checks the PharmaLink converter through reflection. The converter is found by name, and its
 * result is serialised with the same null- and default-skipping settings as in sending, so an
 * absent field means off or default. The parsed XML answer is also checked for CzyBlad and
 * GetBlad, and the KodyWykonania tables are checked per operation.
 */
using DorvaTor.External.PharmaLink;
using DorvaTor.External.PharmaLink.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.UTILS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.PharmaLink (002): a list becomes the JSON note of pCreateCL (addresses, cash on
    /// delivery, services, parcels counted by kind and weight category); the carrier's XML answer and codes
    /// become the result's error text.
    /// </summary>
    public class ExternalPharmaLinkTests
    {
        /// <summary>
        /// The JSON that ZapiszList sends: the part's internal converter, serialised with the service's settings.
        /// </summary>
        static JObject Wyslane(ListPharmalink list)
        {
            // Passing true makes a renamed converter fail at once with a TypeLoadException.
            var konwerter = typeof(PharmaLinkApiService).Assembly.GetType("DorvaTor.External.PharmaLink.KONWERTERY.ListPharmalinkApiKonwerter", true);
            object api;
            // Unwrapping TargetInvocationException lets failures show the converter's own
            // exception.
            try { api = konwerter.GetMethod("Utworz").Invoke(null, new object[] { list }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            // Ignoring nulls and default values drops unset options, zeros and false. This is why
            // the service tests can assert absence with Assert.Null.
            return JObject.Parse(JsonConvert.SerializeObject(api, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore }));
        }

        static string[] Pola(JToken obiekt, params string[] pola)
        {
            // Taking a JToken lets the same helper read nested objects such as odbiorca and
            // list_przewozowy.
            return pola.Select(p => obiekt[p]?.ToString()).ToArray();
        }

        static PaczkaPharmalink Paczka(TypPaczkiPharmalink typ, decimal waga)
        {
            return new PaczkaPharmalink { Typ = typ, Waga = waga };
        }

        static ListPharmalink List()
        {
            // Weterynaria and Zimna are both expected as "1" in wlnk and temperatura_przewozu.
            var list = new ListPharmalink { NumerListuKlienta = "U0000000001", Wlnk = RodzajPrzesylkiPharmalink.Weterynaria, TemperaturaPrzewozu = TemperaturaPharmalink.Zimna, DataNadania = new DateTime(2024, 3, 5), Uwagi = "FV 1" };
            list.Nadawca = new AdresPharmalink { Id = "10", Nazwa = "Hurtownia", Kraj = "PL", KodPocztowy = "00-001", Miasto = "Warszawa", Ulica = "Prosta 1" };
            list.Odbiorca = new AdresPharmalink { Nazwa = "Apteka", NazwaSkrocona = "APT", NIP = "1234567890", Kraj = "PL", KodPocztowy = "30-002", Miasto = "Kraków", Ulica = "Długa 5", Telefon = "222" };
            // Two cartons of 1.25 and 2.25 sum to 3.50 and fall in one weight category, which
            // gives ki_1 = 2.
            list.Paczki = new List<PaczkaPharmalink> { Paczka(TypPaczkiPharmalink.Karton, 1.25m), Paczka(TypPaczkiPharmalink.Karton, 2.25m) };
            return list;
        }

        [Fact]
        public void Utworz_PrzenosiAdresyParametryIPoliczonePaczki()
        {
            var json = Wyslane(List());

            Assert.Equal(new[] { "Apteka", "APT", "1234567890", "PL", "30-002", "Kraków", "Długa 5", "222" },
                Pola(json["odbiorca"], "nazwa", "skrot_nazwy", "nip", "kraj", "kod_pocztowy", "miejscowosc", "ulica", "telefon"));
            Assert.Equal(new[] { "10", "Hurtownia", "Warszawa" }, Pola(json["nadawca"], "id", "nazwa", "miejscowosc"));
            var l = (JObject)json["list_przewozowy"];
            // The weight is sent with two decimals, and the date as yyyy-MM-dd.
            Assert.Equal(new[] { "U0000000001", "1", "1", "2024-03-05", "FV 1", "3.50", "2" }, Pola(l, "numer", "wlnk", "temperatura_przewozu", "data_nadania", "uwagi", "waga", "ki_1"));
            // Comparing the property names in order proves that no other field, such as a service
            // or another count, is sent.
            Assert.Equal(new[] { "numer", "wlnk", "temperatura_przewozu", "data_nadania", "uwagi", "waga", "ki_1" }, l.Properties().Select(p => p.Name));
        }

        [Theory]
        [InlineData(TypPaczkiPharmalink.Dokument, 3.0, "ki_0")]
        [InlineData(TypPaczkiPharmalink.Karton, 25.0, "ki_4")]
        [InlineData(TypPaczkiPharmalink.Lodowka, 0.5, "li_1")]
        [InlineData(TypPaczkiPharmalink.Lodowka, 15.0, "li_3")]
        [InlineData(TypPaczkiPharmalink.Polpaleta, 200.0, "pi_0")]
        [InlineData(TypPaczkiPharmalink.Paleta, 400.5, "pi_3")]
        public void Utworz_PaczkaLiczonaWSwoimRodzajuIKategoriiWagi(TypPaczkiPharmalink typ, double waga, string pole)
        {
            var list = List();
            list.Paczki = new List<PaczkaPharmalink> { Paczka(typ, (decimal)waga), Paczka(typ, (decimal)waga) };

            var l = (JObject)Wyslane(list)["list_przewozowy"];

            // Names of four characters with '_' at index 2 pick out the count fields, and exactly
            // one is expected.
            Assert.Equal(new[] { pole }, l.Properties().Select(p => p.Name).Where(n => n.Length == 4 && n[2] == '_'));
            // Two identical parcels are counted in the same field, so the value is 2.
            Assert.Equal(2, (int)l[pole]);
        }

        [Fact]
        public void Utworz_UslugiWysylaneTylkoGdyWlaczone()
        {
            var wylaczone = List();
            wylaczone.IloscDokumentowDoZwrotu = 3;
            // The count and phone are set, but with their flags off they are expected to be left
            // out.
            wylaczone.TelefonDoPrzeslaniaPin = "500";
            var wlaczone = List();
            wlaczone.KwotaPobrania = 12.5m;
            wlaczone.DeklarowanaWartosc = 1000m;
            // The chained assignment switches all three services on at once.
            wlaczone.CzyUbezpieczenie = wlaczone.ZwrotDokumentow = wlaczone.PotwierdzeniePinem = true;
            wlaczone.IloscDokumentowDoZwrotu = 3;
            wlaczone.TelefonDoPrzeslaniaPin = "500";
            wlaczone.Typ = TypPrzesylkiPharmalink.Cito;

            var bez = (JObject)Wyslane(wylaczone)["list_przewozowy"];
            var z = (JObject)Wyslane(wlaczone)["list_przewozowy"];

            var pola = new[] { "kwota_pobr", "wartosc", "ubezpieczenie", "zwrot_dok", "ilosc_dok", "pin_potwierdzenie", "pin_telefon", "typ" };
            Assert.All(pola, p => Assert.Null(bez[p]));
            // Money is sent with two decimals, the flags as "1", and Cito as "CITO".
            Assert.Equal(new[] { "12.50", "1000.00", "1", "1", "3", "1", "500", "CITO" }, Pola(z, pola));
        }

        [Theory]
        [InlineData("<system_sledzienia><p_list_wstaw><kod>0</kod><numer>U0000000001</numer><trasa>KR1</trasa></p_list_wstaw></system_sledzienia>", null)]
        [InlineData("<system_sledzienia><p_list_wstaw><kod>-8</kod></p_list_wstaw></system_sledzienia>", "-8: podany numer listu już istnieje w bazie danych")]
        [InlineData("<system_sledzienia><p_list_wstaw><kod>-55</kod></p_list_wstaw></system_sledzienia>", "-55: Brak opisu")]
        [InlineData("<system_sledzienia></system_sledzienia>", "Brak obiektu P_LIST_WSTAW")]
        public void OdpowiedzUtworzenia_KodUjemnyAlboBrakWpisuToBlad(string xml, string blad)
        {
            // The root element name matches the type system_sledzienia that it is deserialised
            // into.
            var wynik = SerializacjaXml.DeSerializeObjectFromString<system_sledzienia>(xml);

            Assert.Equal(blad != null, wynik.CzyBlad());
            if (blad != null)
                Assert.Equal(blad, wynik.GetBlad());
            else
                Assert.Equal(new[] { "U0000000001", "KR1" }, new[] { wynik.p_list_wstaw.numer, wynik.p_list_wstaw.trasa });
        }

        [Fact]
        public void KodyWykonania_KazdaOperacjaMaWlasnaTabele()
        {
            // Each operation has its own table. An unknown code yields a message carrying the
            // code, and -2 reads differently for cancelling and for tracking.
            Assert.Equal("błąd w trakcie generowania wydruku", KodyWykonania.GetDlaWydruku(-135));
            Assert.Equal("Brak opisu błędu 7", KodyWykonania.GetDlaWydruku(7));
            Assert.Equal("błąd, przesyłka już dostarczona", KodyWykonania.GetDlaAnulowania(-2));
            Assert.Equal("błąd, NUMER nie istnieje w bazie listów", KodyWykonania.DlaSledzenia(-2));
            // CzyKonczacy is expected true for the status "dostarczony" and false for "w trasie".
            Assert.True(new p_status { status = "dostarczony" }.CzyKonczacy());
            Assert.False(new p_status { status = "w trasie" }.CzyKonczacy());
        }
    }
}

/*
 * Builds one baseline Geis list and account, runs them through the `ListGeisDoRequest` converter
 * found by reflection in the service's assembly, and turns the returned request into a JSON tree.
 * The tests then assert on the serialized property names, not on the CLR objects. `Pola` reads
 * several fields as strings and `Uslugi` flattens the service list into one string. Every test
 * takes a fresh `List()` and changes only what it checks, so the baseline values never carry over
 * between tests.
 */
using DorvaTor.External.Geis;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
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
    /// DorvaTor.External.Geis (014): a list becomes the InsertExport request of PrzygotujList (header, addresses,
    /// contact, parcels and their sizes, cash on delivery, services with their codes).
    /// </summary>
    public class ExternalGeisTests
    {
        /// <summary>
        /// The request PrzygotujList sends: the part's internal converter, read as JSON of its data members.
        /// </summary>
        static JObject Wyslane(ListGeis list, KontoGeis konto)
        {
            // Passing true to `GetType` makes a moved or renamed converter fail with a type-load
            // error instead of returning null. `Konwetuj` is static, so it is invoked with a null
            // target.
            var konwerter = typeof(GeisApiService).Assembly.GetType("DorvaTor.External.Geis.KONWERTERY.ListGeisDoRequest", true);
            // Reflection wraps anything the converter throws in `TargetInvocationException`, and
            // rethrowing the inner exception shows the converter's own error in the failure.
            // Serializing and then parsing means the asserts see the names and formats that
            // Json.NET would write.
            try { return JObject.Parse(JsonConvert.SerializeObject(konwerter.GetMethod("Konwetuj").Invoke(null, new object[] { list, konto }))); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// COD is copied into the receiver note only when `codWUwagach` is true. Only the COD
        /// theory turns it on.
        /// </summary>
        static KontoGeis Konto(bool codWUwagach = false) => new KontoGeis { KluczLienta = "K123", Haslo = "tajne", WstawiajCodDoUwagDlaOdbiorcy = codWUwagach };

        static ListGeis List()
        {
            // `UwagiDlaOdbiorcy` is the note that the COD theory replaces and later extends.
            var list = new ListGeis { KanalDystrybucji = KanalDystrybucjiGeis.Cargo, NumerReferencyjny = "FV/9", NumerZewnetrzny = "EXT1", UwagiDlaOdbiorcy = "pilne", UwagiDlaKierowcy = "rampa", DataOdbioru = new DateTime(2024, 3, 5) };
            list.Odbiorca = new AdresGeis { Nazwa1 = "Odbiorca", Nazwa2 = "Magazyn", Ulica = "Długa 5", Miasto = "Kraków", KodPocztowy = "30-002", KodKraju = "PL" };
            // The sender address is filled in, but `InnyAdresNadawcy` stays false. The first test
            // therefore expects `CoverAddress` to be null, and the second test sets the flag.
            list.Nadawca = new AdresGeis { Nazwa1 = "Inny nadawca", KodKraju = "CZ" };
            list.KontaktOdbiorcy = new KontaktGeis { Nazwa = "Jan", Email = "j@o.pl", Telefon = "222" };
            // Parcel weights are 12.5 and 100, and the request's total `Weight` is expected to be
            // 112.5. That shows the first parcel's weight is not multiplied by its `LiczbaSztuk`
            // of 2, which would give 125. The second parcel has no dimensions.
            list.Podpaczki = new List<PodpaczkaGeis>
            {
                new PodpaczkaGeis { LiczbaSztuk = 2, Opis = "kartony", KodJednostkiManipulacyjnej = "KT", NumerReferencyjny = "P1", Waga = 12.5m, Objetosc = 0.2m, Dlugosc = 60, Szerokosc = 40, Wysokosc = 30 },
                new PodpaczkaGeis { LiczbaSztuk = 1, KodJednostkiManipulacyjnej = "EP", Waga = 100m }
            };
            return list;
        }

        /// <summary>
        /// A missing key and a JSON null both read as null. Numbers read in invariant form, so
        /// 12.5m gives "12.5".
        /// </summary>
        static string[] Pola(JToken j, params string[] pola) => pola.Select(p => (string)j[p]).ToArray();

        /// <summary>
        /// Each service becomes its `Code`, followed by `[Parameter_1]` when that parameter is not
        /// null, and the services are joined by spaces. For example, POD with contact "x" gives
        /// "POD[x]", and an empty list gives "".
        /// </summary>
        static string Uslugi(JObject r) => string.Join(" ", r["RequestObject"]["ExportServices"].Select(u => (string)u["Code"] + ((string)u["Parameter_1"] == null ? "" : "[" + u["Parameter_1"] + "]")));

        [Fact]
        public void Konwetuj_PrzenosiNaglowekAdresKontaktIPaczki()
        {
            var r = Wyslane(List(), Konto());

            // The header carries the account's password and customer code.
            Assert.Equal(new[] { "tajne", "K123" }, Pola(r["Header"], "Password", "CustomerCode"));
            var e = r["RequestObject"];
            // `DistributionChannel` is written as the enum's number, so `Cargo` reads as "2".
            // `Weight` is the parcel sum traced above: 12.5 + 100 = 112.5.
            Assert.Equal(new[] { "2", "FV/9", "EXT1", "pilne", "rampa", "112.5" }, Pola(e, "DistributionChannel", "Reference", "PartnerNumber", "Note", "NoteDriver", "Weight"));
            Assert.Equal(new DateTime(2024, 3, 5), (DateTime)e["PickUpDate"]);
            Assert.Equal(new[] { "Odbiorca", "Magazyn", "Długa 5", "Kraków", "30-002", "PL" }, Pola(e["DeliveryAddress"], "Name", "Name2", "Street", "City", "ZipCode", "Country"));
            Assert.Equal(new[] { "Jan", "j@o.pl", "222" }, Pola(e["DeliveryContact"], "FullName", "Email", "Phone"));
            Assert.Equal(JTokenType.Null, e["CoverAddress"].Type);
            Assert.Equal(new[] { "2", "kartony", "KT", "P1", "12.5", "0.2", "60", "40", "30" }, Pola(e["ExportItems"][0], "CountItems", "Description", "Type", "Reference", "Weight", "Volume", "Length", "Width", "Height"));
            // Dimensions that were never set come out as JSON null, not as 0.
            Assert.Equal(new[] { "EP", "100", null, null, null }, Pola(e["ExportItems"][1], "Type", "Weight", "Length", "Width", "Height"));
            // Without services the request still has an `ExportServices` array, and it is empty.
            Assert.Empty(e["ExportServices"]);
        }

        [Fact]
        public void Konwetuj_InnyAdresNadawcyIdzieJakoCoverAddress()
        {
            var list = List();
            // Only this flag moves `Nadawca` into `CoverAddress`.
            list.InnyAdresNadawcy = true;

            Assert.Equal(new[] { "Inny nadawca", "CZ" }, Pola(Wyslane(list, Konto())["RequestObject"]["CoverAddress"], "Name", "Country"));
        }

        /// <summary>
        /// Cash on delivery always becomes a single COD service. "COD: amount currency" is appended
        /// to the note only when the account asks for it. A note made only of spaces is dropped and
        /// leaves the COD text alone.
        /// </summary>
        [Theory]
        [InlineData(false, "pilne", "pilne")]
        [InlineData(true, "pilne", "pilne COD: 1234.50 PLN")]
        [InlineData(true, " ", "COD: 1234.50 PLN")]
        public void Konwetuj_PobranieJakoUslugaCodIWUwagachGdyKontoTakChce(bool codWUwagach, string uwagi, string oczekiwaneUwagi)
        {
            var list = List();
            list.UwagiDlaOdbiorcy = uwagi;
            var u = list.Uslugi;
            // The amount 1234.5 is written with two decimals as "1234.50". The spaces in the
            // account number are removed, so "PL61 1090 1014" becomes "PL6110901014".
            u.KwotaPobrania = 1234.5m; u.WalutaPobrania = "PLN"; u.KodIdentyfikacyjnyPlatnosci = "VS77"; u.NumerRachunkuBankowego = "PL61 1090 1014"; u.NumerBic = "WBKPPLPP";

            var r = Wyslane(list, Konto(codWUwagach));

            Assert.Equal(oczekiwaneUwagi, (string)r["RequestObject"]["Note"]);
            Assert.Equal(new[] { "COD", "1234.50", "PLN", "VS77", "PL6110901014", "WBKPPLPP" },
                Pola(Assert.Single(r["RequestObject"]["ExportServices"]), "Code", "Parameter_1", "Parameter_2", "Parameter_3", "Parameter_4", "Parameter_5"));
        }

        /// <summary>
        /// Each case switches on one service. Services that have a contact property send it as
        /// `Parameter_1`, shown here as "[x]", and the others send only their code.
        /// </summary>
        [Theory]
        [InlineData(nameof(UslugiGeis.SkanPod), nameof(UslugiGeis.SkanPodEmail), "POD[x]")]
        [InlineData(nameof(UslugiGeis.AdresPrywatnyB2C), nameof(UslugiGeis.AdresPrywatnyB2CTel), "B2C[x]")]
        [InlineData(nameof(UslugiGeis.AwizacjaTelefonicznaPHO), nameof(UslugiGeis.AwizacjaTelefonicznaPHOTelefon), "PHO[x]")]
        [InlineData(nameof(UslugiGeis.HomeDeliveryStandardHDS), nameof(UslugiGeis.HomeDeliveryStandardHDSTel), "HDS[x]")]
        [InlineData(nameof(UslugiGeis.HomeDeliveryPremiumHDP), nameof(UslugiGeis.HomeDeliveryPremiumHDPTel), "HDP[x]")]
        [InlineData(nameof(UslugiGeis.Vdl), null, "VDL")]
        [InlineData(nameof(UslugiGeis.WniesienieB2CB2p), null, "B2P")]
        [InlineData(nameof(UslugiGeis.UsuwanieUrzadzenB2CB2S), null, "B2S")]
        [InlineData(nameof(UslugiGeis.GwarantowaneDostawyDGR), null, "DGR")]
        [InlineData(nameof(UslugiGeis.TelefonPrzyProblemieDPC), null, "DPC")]
        [InlineData(nameof(UslugiGeis.TerminDostawyDTR), null, "DTR")]
        [InlineData(nameof(UslugiGeis.DokumentyElektroniczneEDL), null, "EDL")]
        [InlineData(nameof(UslugiGeis.EmailOdbiorcyEMA), null, "EMA")]
        [InlineData(nameof(UslugiGeis.PlaciOdbiorcaEXW), null, "EXW")]
        [InlineData(nameof(UslugiGeis.UstalonyTerminFIX), null, "FIX")]
        [InlineData(nameof(UslugiGeis.InstalacjaINS), null, "INS")]
        [InlineData(nameof(UslugiGeis.OsobnyOdbiorOSO), null, "OSO")]
        [InlineData(nameof(UslugiGeis.RezerwacjaOknaCzasowegoRCO), null, "RCO")]
        [InlineData(nameof(UslugiGeis.PonownaDostawaRDL), null, "RDL")]
        [InlineData(nameof(UslugiGeis.DostawaVIP), null, "VIP")]
        [InlineData(nameof(UslugiGeis.UmowaZPowrotemVSM), null, "VSM")]
        public void Konwetuj_UslugaDajeTylkoSwojKodZKontaktem(string usluga, string kontakt, string oczekiwane)
        {
            var list = List();
            // `nameof` in the cases keeps these property names checked at compile time, so
            // `GetProperty` cannot return null for them.
            typeof(UslugiGeis).GetProperty(usluga).SetValue(list.Uslugi, true);
            if (kontakt != null) typeof(UslugiGeis).GetProperty(kontakt).SetValue(list.Uslugi, "x");

            // Comparing the whole joined string proves that no other service was added beside the
            // one switched on.
            Assert.Equal(oczekiwane, Uslugi(Wyslane(list, Konto())));
        }
    }
}

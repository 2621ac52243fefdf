/*
 * Checks the Jas converter by calling it through reflection and comparing the JSON form of what it
 * returns with expected field strings. Wyslane looks the converter type up by name in the service
 * assembly and invokes one of its static methods with the given arguments. Pola then reads several
 * fields at once, so one Assert.Equal covers a whole group. The fixtures give the load place,
 * addressee and unload place the distinct ids 11, 22 and 33, so each id can be traced to the field
 * it lands in.
 */
using DorvaTor.External.Jas;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Jas (020): a list becomes the calls ZapiszList makes in turn — the parties
    /// (NewContractorV2), the waybill (NewWayBillV2, with cash on delivery and services) and its parcels (NewCargo).
    /// </summary>
    public class ExternalJasTests
    {
        /// <summary>
        /// The request body the part's internal converter builds, as the fields ZapiszList passes on.
        /// </summary>
        static JObject Wyslane(string metoda, params object[] argumenty)
        {
            // Passing true makes a renamed or moved converter fail here with a TypeLoadException,
            // instead of as a null reference on the next line.
            var konwerter = typeof(ApiJasService).Assembly.GetType("DorvaTor.External.Jas.KONWERTERY.ListJasKonwerter", true);
            object body;
            // The method is looked up by name alone and invoked with a null target, so it must be
            // static. Unwrapping TargetInvocationException lets Assert.Throws and failures see the
            // converter's own exception.
            try { body = konwerter.GetMethod(metoda).Invoke(null, argumenty); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            // A null body stays null rather than becoming an empty JObject, which is what the
            // incomplete-contractor theory asserts on.
            return body == null ? null : JObject.FromObject(body);
        }

        static string[] Pola(JObject j, params string[] pola)
        {
            // A missing field yields a null entry instead of throwing. JToken.ToString gives
            // booleans as "True"/"False" and strings without quotes, which is why expected arrays
            // are plain strings.
            return pola.Select(p => j[p]?.ToString()).ToArray();
        }

        static KontrahentJas Kontrahent(int id = 0)
        {
            // The default id of 0 is used where the operator id does not matter.
            return new KontrahentJas { IdOperatora = id, Nazwa = "Hurt Sp. z o.o.", NIP = "5250000000", KodPocztowy = "00-001", Miasto = "Warszawa", Ulica = "Prosta", NumerDomu = "1", NumerLokalu = "2", Kontakt = "Jan", Email = "j@h.pl", Telefon = "600" };
        }

        static ListJas List()
        {
            return new ListJas
            {
                FrachtOplaca = PlatnikJasEnum.Zleceniodawca, DataNadania = new DateTime(2024, 3, 5), GodzinaNadania = "9:00", DataDoreczenia = new DateTime(2024, 3, 7), GodzinaDoreczenia = "12:00",
                RodzajTowarow = "palety", DeklarowanaWartosc = 1000.5m, Uwagi = "ostrożnie", MiejsceZaladunku = Kontrahent(11), Odbiorca = Kontrahent(22), MiejsceRozladunku = Kontrahent(33),
                Pobranie = new PobranieJas { Kwota = 250.75m, NazwaBanku = "Bank", NumerKonta = "PL61109010140000071219812874" },
                Uslugi = new UslugiJas { PowiadomieniaEmail = true, PowiadomienieSms = false, ZwrotPotwierdzonegoListu = true, ZwrotDokumentow = true, LiczbaPaletDoZwrotu = 3 }
            };
        }

        [Fact]
        public void List_PrzenosiPlatnikaDatyPobranieIUslugi()
        {
            // The second argument, 77, is expected back as userID.
            var j = Wyslane("List", List(), 77);

            // The payer Zleceniodawca is expected as the number 3. The contractors' ids 11, 22 and
            // 33 go to the load place, addressee and unload place in that order.
            Assert.Equal(new[] { "77", "3", "11", "22", "33" }, Pola(j, "userID", "freightPay", "otherLoadPlaceID", "addresseeID", "otherUnloadPlaceID"));
            // Dates are expected as yyyy-MM-dd text, while the hours pass through unchanged.
            Assert.Equal(new[] { "2024-03-05", "9:00", "2024-03-07", "12:00", "palety", "ostrożnie" }, Pola(j, "sendDate", "sendHour", "deliveryDate", "deliveryHour", "goodsKind", "remark"));
            // Amounts are read as double because they are JSON numbers; for example 250.75 comes
            // from Pobranie.Kwota and 1000.5 from DeklarowanaWartosc.
            Assert.Equal(new object[] { 250.75, 1000.5, "Bank", "PL61109010140000071219812874" }, new object[] { (double)j["cashOnGoods"], (double)j["declareValue"], (string)j["bank"], (string)j["IBAN"] });
            // palletValue carries LiczbaPaletDoZwrotu (3). duty is expected False with no input
            // setting it.
            Assert.Equal(new[] { "True", "False", "True", "3", "True", "True", "False" }, Pola(j, "addresseeNotifyByEmail", "addresseeNotifyBySms", "palletReturn", "palletValue", "wayBillReturn", "documentReturn", "duty"));
        }

        [Fact]
        public void List_BezPobraniaIdentyfikatorowITekstowWysylaZeraMinusJedenIPuste()
        {
            // Ids 0 and -4 and the missing unload place are all expected to end up as -1. No
            // Pobranie, dates or texts are set.
            var list = new ListJas { FrachtOplaca = PlatnikJasEnum.Odbiorca, Odbiorca = Kontrahent(0), MiejsceZaladunku = Kontrahent(-4), Uslugi = new UslugiJas() };

            var j = Wyslane("List", list, 1);

            // Payer Odbiorca is expected as 2, and every non-positive or absent party id as -1.
            Assert.Equal(new[] { "2", "-1", "-1", "-1" }, Pola(j, "freightPay", "otherLoadPlaceID", "addresseeID", "otherUnloadPlaceID"));
            // Without Pobranie the amount is 0 and bank/IBAN are empty. Unset texts are sent as ""
            // rather than left out.
            Assert.Equal(new[] { "0", "", "", "", "", "", "False", "0" }, Pola(j, "cashOnGoods", "bank", "IBAN", "sendHour", "goodsKind", "remark", "palletReturn", "palletValue"));
        }

        [Fact]
        public void Kontrahent_PrzenosiAdresIKontaktZPowiadomieniem()
        {
            // The arguments are the contractor, the notify flag (sent as notify) and the user id.
            var j = Wyslane("Kontrahent", Kontrahent(), true, 77);

            Assert.Equal(new[] { "77", "Hurt Sp. z o.o.", "5250000000", "00-001", "Warszawa", "Prosta", "1", "2", "Jan", "True", "j@h.pl", "600" },
                Pola(j, "userID", "name", "NIP", "postalCode", "city", "address", "houseNo", "placeNo", "contact", "notify", "email", "sms"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData(nameof(KontrahentJas.Nazwa))]
        [InlineData(nameof(KontrahentJas.KodPocztowy))]
        [InlineData(nameof(KontrahentJas.Miasto))]
        public void Kontrahent_NiepelnegoNieWysyla(string brakujace)
        {
            KontrahentJas kontrahent = null;
            if (brakujace != null)
            {
                kontrahent = Kontrahent();
                // A single space counts as missing, so a blank required field is judged like an
                // empty one.
                typeof(KontrahentJas).GetProperty(brakujace).SetValue(kontrahent, " ");
            }

            // Both a null contractor and one with a blank name, postal code or city yield no body
            // at all.
            Assert.Null(Wyslane("Kontrahent", kontrahent, false, 1));
        }

        [Fact]
        public void Paczka_PrzenosiTypWymiaryIWageBezAdrITemperatury()
        {
            // The trailing arguments are the user id 77 and shipment id 5001. The type's Nazwa
            // goes to packaging and its Id to packagingID.
            var z_typem = Wyslane("Paczka", new PaczkaJas { Typ = new TypPaczkiJas { Id = "EP", Nazwa = "europaleta" }, Dlugosc = 120, Szerokosc = 80, Wysokosc = 150, Waga = 300, LiczbaOpakowan = 2, Uwagi = "góra" }, 77, 5001);
            var bez_typu = Wyslane("Paczka", new PaczkaJas { Waga = 1 }, 77, 5001);

            Assert.Equal(new[] { "77", "5001", "europaleta", "EP", "120", "80", "150", "300", "2", "góra", "False", "False" },
                Pola(z_typem, "userID", "shipmentID", "packaging", "packagingID", "length", "width", "height", "weight", "quantity", "remark", "adr", "setTemp"));
            // A parcel with no type and no remark gets empty strings rather than missing fields.
            Assert.Equal(new[] { "", "", "" }, Pola(bez_typu, "packaging", "packagingID", "remark"));
        }
    }
}

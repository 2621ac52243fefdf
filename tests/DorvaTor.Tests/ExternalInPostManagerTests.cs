/*
 * `ListPaczkomatyKonwerter.GetRequest` turns a locker list into a request, and its `GetXML` output
 * is parsed so the tests can read elements by name. `Pack` returns the single `pack` element under
 * the root. Replies go the other way: an `XDocument` is passed to the `CreateParcelResponse`
 * constructor, which fills the pack code or the error fields. The baseline `List()` uses the
 * locker export method, and each test changes only the fields it checks.
 */
using DorvaTor.External.InPost.Manager.API;
using DorvaTor.External.InPost.Manager.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.InPostManager (017): a list becomes the createdeliverypacks XML (lockers, amounts,
    /// pack size, sender, recipient, Allegro data); the carrier's reply is read into a pack code or an error.
    /// </summary>
    public class ExternalInPostManagerTests
    {
        static ListPaczkomat List()
        {
            // `PlacowkaOdbioru` is only a space here, which is why the first test finds no
            // `dispatchPointName`. `NadanieWPaczkomacie` false is written as `selfSend` "0".
            var list = new ListPaczkomat
            {
                AutoLabels = true, Paczkomat = "KRA01M", PaczkomatAlternatywny = "KRA02M", EmailOdbiorcy = "o@o.pl", NumerTelefonuOdbiorcy = "600100200",
                NumerZewnetrzny = "ZAM/5", KwotaUbezpieczenia = 1250.5m, KwotaPobrania = 99.99m, TypPaczki = TypPaczkiPaczkomat.B,
                NadanieWPaczkomacie = false, PaczkomatNadawcy = "WAW01M", EmailNadawcy = "n@n.pl", PlacowkaOdbioru = " "
            };
            list.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;
            list.Odbiorca = new OdbiorcaPaczkomat { Imie = "Jan", Nazwisko = "Nowak", Miejscowosc = "Kraków", KodPocztowy = "30-002", Ulica = "Długa", NumerDomu = "5", Telefon = "600100200" };
            return list;
        }

        static XElement Pack(ListPaczkomat list) => XDocument.Parse(ListPaczkomatyKonwerter.GetRequest(list).GetXML()).Root.Element("pack");

        /// <summary>
        /// A missing element reads as null, and an empty one reads as "".
        /// </summary>
        static string[] Pola(XElement e, params string[] pola) => pola.Select(p => (string)e.Element(p)).ToArray();

        [Fact]
        public void GetRequest_PrzenosiPaczkomatyKwotyRozmiarIOdbiorce()
        {
            var request = ListPaczkomatyKonwerter.GetRequest(List());
            var xml = XDocument.Parse(request.GetXML()).Root;
            var pack = xml.Element("pack");

            // Booleans are written as "1" and "0".
            Assert.Equal(new[] { "1", "0" }, Pola(xml, "autoLabels", "selfSend"));
            // Only the length of the pack id is checked, not its value.
            Assert.Equal(32, ((string)pack.Element("id")).Length);
            // Amounts appear in invariant form ("1250.5", "99.99"), and the pack size is the
            // enum's name "B".
            Assert.Equal(new[] { "o@o.pl", "n@n.pl", "600100200", "KRA01M", "KRA02M", "WAW01M", "B", "1250.5", "99.99", "ZAM/5" },
                Pola(pack, "adreseeEmail", "senderEmail", "phoneNum", "boxMachineName", "alternativeBoxMachineName", "senderBoxMachineName", "packType", "insuranceAmount", "onDeliveryAmount", "customerRef"));
            Assert.Equal(new[] { "Jan", "Nowak", "Kraków", "30-002", "Długa", "5", "600100200" },
                Pola(pack.Element("receiverAddress"), "name", "surName", "town", "zipCode", "street", "buildingNo", "phoneNum"));
            // With no Allegro ids the `allegro` element is left out entirely, and a blank pickup
            // point leaves out `dispatchPointName`.
            Assert.Null(pack.Element("allegro"));
            Assert.Null(pack.Element("dispatchPointName"));
        }

        [Fact]
        public void GetRequest_RozmiarTylkoDlaPaczkomatuAPustyOdbiorcaPomijany()
        {
            var list = List();
            // For the courier method the pack size is still written but is empty. A recipient
            // object with no fields set drops `receiverAddress`, and a non-blank pickup point is
            // written as `dispatchPointName`.
            list.MetodaEksportu = MetodaEksportuEnum.InPostKurier;
            list.Odbiorca = new OdbiorcaPaczkomat();
            list.PlacowkaOdbioru = "KRA05";

            var pack = Pack(list);

            Assert.Equal("", (string)pack.Element("packType"));
            Assert.Null(pack.Element("receiverAddress"));
            Assert.Equal("KRA05", (string)pack.Element("dispatchPointName"));
        }

        /// <summary>
        /// Either Allegro id alone is enough to add the `allegro` element. The ids are trimmed, and
        /// the one not given is written as "".
        /// </summary>
        [Theory]
        [InlineData(" U1 ", null, "U1", "")]
        [InlineData(null, " T9", "", "T9")]
        public void GetRequest_DaneAllegroGdyJestKtorykolwiekIdentyfikator(string uzytkownik, string platnosc, string userId, string transactionId)
        {
            var list = List();
            list.IdUzytkownikaAllegro = uzytkownik;
            list.IdPlatnosciAllegro = platnosc;
            // `Nadawca` is written under `SenderAdress`, the element name the converter uses.
            list.Nadawca = new NadawcaPaczkomat { Imie = "Ala", Nazwisko = "Kot", Wojewodztwo = "małopolskie", Miejscowosc = "Kraków", NumerLokalu = "2" };

            var pack = Pack(list);

            Assert.Equal(new[] { userId, transactionId }, Pola(pack.Element("allegro"), "userId", "transactionId"));
            Assert.Equal(new[] { "Ala", "Kot", "małopolskie", "Kraków", "2" }, Pola(pack.Element("SenderAdress"), "name", "surName", "province", "town", "flatNo"));
        }

        /// <summary>
        /// The three replies are a pack with its codes, a pack carrying an error, and an error at
        /// the root. Fields missing inside a pack read as "", but without any pack the codes stay
        /// null.
        /// </summary>
        [Theory]
        [InlineData("<paczkomaty><pack><id>1</id><packcode>610000111</packcode><customerdeliveringcode>CDC7</customerdeliveringcode></pack></paczkomaty>", "610000111", "CDC7", "", "")]
        [InlineData("<paczkomaty><pack><id>1</id><error key=\"BoxMachineNotExists\">Brak paczkomatu</error></pack></paczkomaty>", "", "", "BoxMachineNotExists", "Brak paczkomatu")]
        [InlineData("<paczkomaty><error key=\"Unauthorized\">Złe hasło</error></paczkomaty>", null, null, "Unauthorized", "Złe hasło")]
        public void CreateParcelResponse_CzytaNumerPaczkiAlboBlad(string xml, string packcode, string kodNadania, string errorKey, string errorDesc)
        {
            var odp = new CreateParcelResponse(XDocument.Parse(xml));

            Assert.Equal(new[] { packcode, kodNadania, errorKey, errorDesc }, new[] { odp.packcode, odp.customerdeliveringcode, odp.errorKey, odp.errorDesc });
        }
    }
}

/*
 * Checks ListPatronKonwerter.Konwertuj, which turns a list into a Patron Service shipment request,
 * and KodyBledowPatron.GetOpis, which describes reply codes. The fixture pads the recipient's
 * fields with spaces so trimming shows in the results. It also builds one standard parcel to which
 * individual tests append more.
 */
using DorvaTor.External.PatronService;
using DorvaTor.External.PatronService.API;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using System;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Patron Service (029): a list turned into the CreateShipment request, and the service's reply codes
    /// described. The reply itself comes back through the service's own SOAP client.
    /// </summary>
    public class ExternalPatronServiceTests
    {
        static ListPatron List()
        {
            var list = new ListPatron { SerwisKurierski = new SerwisPatron { ID = 3 }, NumerZewnetrzny = "ZAM/1", Mpk = "M1", OpisZawartosci = "czesci", KwotaUbezpieczenia = 500, FormatEtykiety = FormatEtykietyPatron.PDF };
            list.Nadawca = new LokacjaPatron { Nazwa = "Sklep", CzyFirma = true, NazwaUlicy = "Fabryczna", NumerDomu = "2" };
            // The leading and trailing spaces are expected to be trimmed. NumerLokalu is joined
            // into the address as "m. 4".
            list.Odbiorca = new LokacjaPatron { Nazwa = "Jan Nowak", Nazwisko = "Nowak", NazwaUlicy = " Polna ", NumerDomu = "1", NumerLokalu = "4", Miasto = " Warszawa ", KodPocztowy = " 00-001", KodKraju = "PL ", Telefon = " 600100200 ", Email = "j@n.pl " };
            list.Uslugi = new UslugiDodatkowePatron();
            list.Paczki.Add(new PodpaczkaPatron { Rodzaj = RodzajPaczkiPatron.Paczka, Waga = 2.5m, Dlugosc = 30, Szerokosc = 20, Wysokosc = 10, CzyNiestandardowa = true });
            return list;
        }

        [Fact]
        public void Konwertuj_ListNaShipmentRequest()
        {
            var list = List();
            // The account number is held as a decimal and is expected to pass through unchanged as
            // RetAccountNo.
            list.Pobranie = new PobraniePatron { Kwota = 120m, NumerKonta = 61109010140000071219812874m };

            var request = ListPatronKonwerter.Konwertuj(list);

            Assert.Equal((3, "ZAM/1", "M1", "czesci", 500m, LabelImageFormat.PDF), (request.ServiceId, request.ReferenceNumber, request.MPK, request.ContentDescription, request.InsuranceAmount, request.LabelFormat));
            Assert.Equal((120m, 61109010140000071219812874m), (request.COD.Amount, request.COD.RetAccountNo));
            Assert.Empty(request.AdditionalServices);
            var odbiorca = request.ShipTo;
            // The address is expected as street, house number and "m." with the flat number, for
            // example "Polna 1 m. 4".
            Assert.Equal(("Polna 1 m. 4", "Warszawa", "00-001", "PL", "600100200", "j@n.pl"), (odbiorca.Address, odbiorca.City, odbiorca.PostCode, odbiorca.CountryCode, odbiorca.Contact, odbiorca.Email));
            // IsPrivatePerson is true for the recipient, who has no CzyFirma. The sender with
            // CzyFirma set gets false below.
            Assert.Equal(("Jan Nowak", "Nowak", true), (odbiorca.Name, odbiorca.Person, odbiorca.IsPrivatePerson));
            Assert.Equal(("Fabryczna 2", false), (request.ShipFrom.Address, request.ShipFrom.IsPrivatePerson));
            var paczka = Assert.Single(request.Parcels);
            Assert.Equal((ParcelType.Package, 2.5m, 30m, 20m, 10m, true), (paczka.Type, paczka.Weight, paczka.D, paczka.S, paczka.W, paczka.IsNST));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(-5)]
        public void Konwertuj_BezDodatniegoPobraniaBezCod(int kwota)
        {
            var list = List();
            list.Pobranie = new PobraniePatron { Kwota = kwota, NumerKonta = 1 };

            Assert.Null(ListPatronKonwerter.Konwertuj(list).COD);
        }

        [Fact]
        public void Konwertuj_UslugiWKolejnosciIRodzajePaczek()
        {
            var list = List();
            // The expected codes come back in the order SOB, SSMS, CODEX, PDMAIL.
            list.Uslugi = new UslugiDodatkowePatron { DoreczenieNaSobote = true, SerwisSms = true, CODExpress = true, PotwierdzenieDorEmail = true };
            list.Paczki.Add(new PodpaczkaPatron { Rodzaj = RodzajPaczkiPatron.Koperta });
            list.Paczki.Add(new PodpaczkaPatron { Rodzaj = RodzajPaczkiPatron.Paleta });
            // With no courier service the request is expected to carry ServiceId 0.
            list.SerwisKurierski = null;

            var request = ListPatronKonwerter.Konwertuj(list);

            Assert.Equal(new[] { "SOB", "SSMS", "CODEX", "PDMAIL" }, request.AdditionalServices.Select(x => x.Code));
            // The fixture's parcel comes first, and the appended ones follow in the order they
            // were added.
            Assert.Equal(new[] { "Package", "Envelope", "Palette" }, request.Parcels.Select(x => x.Type.ToString()));
            Assert.Equal(0, request.ServiceId);
        }

        [Fact]
        public void Konwertuj_NieobslugiwanyRodzajPaczkiLubFormatPrzerywa()
        {
            var list = List();
            // An undefined parcel kind is expected to throw NotImplementedException, while an
            // undefined label format throws InvalidOperationException.
            list.Paczki[0].Rodzaj = (RodzajPaczkiPatron)9;
            Assert.Throws<NotImplementedException>(() => ListPatronKonwerter.Konwertuj(list));

            list = List();
            list.FormatEtykiety = (FormatEtykietyPatron)9;
            Assert.Throws<InvalidOperationException>(() => ListPatronKonwerter.Konwertuj(list));
        }

        [Theory]
        [InlineData(0, "cokolwiek", "OK")]
        [InlineData(12, "  Brak uslugi ", "Brak uslugi")]
        [InlineData(12, " ", "Nieznany błąd usługi Patron Service (kod 12)")]
        public void KodyBledow_OpisOdpowiedzi(int kod, string opis, string oczekiwany)
        {
            Assert.Equal(oczekiwany, KodyBledowPatron.GetOpis(kod, opis));
        }
    }
}

/*
 * Builds ListApaczka values and runs them through ListApaczkaKonweter.Konwertuj with one fixed
 * account. Each test edits a fresh list from List before converting it. The tests cover cash on
 * delivery, courier pickup against own delivery, order options and per-parcel codes.
 */
using DorvaTor.External.Apaczka.KONWETERY;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using System;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Apaczka (026): a list turned into the placeOrder request. The answer comes back through the
    /// service's own SOAP client, so only the request side is tested here.
    /// </summary>
    public class ExternalApaczkaTests
    {
        /// <summary>
        /// Login, password and API key are expected unchanged in request.authorization.
        /// </summary>
        static readonly KontoApaczka Konto = new KontoApaczka { Login = "jan", Haslo = "tajne", KluczApi = "K1" };

        static ListApaczka List()
        {
            var list = new ListApaczka { OpisZawartosci = "ksiazki", NumerReferencyjny = "ZAM/1" };
            list.UslugaKurierska = new UslugaKurieraApaczka { Kod = "DPD_CLASSIC" };
            list.Odbiorca = new KontrahentApaczka { Nazwa = "Jan Nowak", Adres1 = "Polna 1", KodPocztowy = "00-001", Miejscowosc = "Warszawa", Kraj = new KrajApaczka { Id = 3 } };
            list.Nadawca = new KontrahentApaczka { Nazwa = "Sklep" };
            list.Podpaczki.Add(new PodpaczkaApaczka { Typ = TypPaczkiApaczka.Paczka, Dlugosc = 30, Szerokosc = 20, Wysokosc = 10, Waga = 2 });
            // The envelope is marked non-standard and has a declared value, which give it the
            // PRZES_NIETYP and UBEZP options. The box has neither and gets no options.
            list.Podpaczki.Add(new PodpaczkaApaczka { Typ = TypPaczkiApaczka.Koperta, Waga = 0.5m, Wartosc = 100, CzyNietypowa = true });
            // Only the SMS to the receiver on a new shipment is set, so notificationSent stays
            // without it.
            list.PowiadomieniaDoListu.ONowym.OdbiorcySms = true;
            return list;
        }

        [Fact]
        public void Konwertuj_ListNaZamowienie()
        {
            var list = List();
            list.Pobranie = new PobranieApaczka { Kwota = 50m, NumerKonta = "PL61" };
            list.Odbior = new OdbiorApaczka { Data = new DateTime(2024, 3, 5), GodzinaOd = "10:00", GodzinaDo = "14:00" };

            var request = ListApaczkaKonweter.Konwertuj(list, Konto);
            var order = request.order;

            Assert.Equal(("K1", "jan", "tajne"), (request.authorization.apiKey, request.authorization.login, request.authorization.password));
            Assert.Equal(("DPD_CLASSIC", "ZAM/1", "ksiazki"), (order.serviceCode, order.referenceNumber, order.contents));
            Assert.Equal(("Jan Nowak", "Polna 1", "00-001", 3), (order.receiver.name, order.receiver.addressLine1, order.receiver.postalCode, order.receiver.countryId.Value));
            // The non-zero amount of 50 passes with its account number and adds the POBRANIE order
            // option.
            Assert.Equal(((decimal?)50m, "PL61"), (order.codAmount, order.accountNumber));
            Assert.Equal(new[] { "POBRANIE" }, order.options);
            // A pickup date with hours gives pickup type COURIER and the date as year-month-day
            // text.
            Assert.Equal(("COURIER", "2024-03-05", "10:00", "14:00"), (order.orderPickupType, order.pickupDate, order.pickupTimeFrom, order.pickupTimeTo));
            Assert.True(order.notificationNew.isReceiverSms);
            Assert.False(order.notificationSent.isReceiverSms);

            // Each parcel becomes one shipment, numbered by list position from 0, with 0 for
            // dimensions not set. The weight is printed with the invariant culture, so 0.5 keeps
            // its dot.
            Assert.Equal(new[] { "PACZ:0:30x20x10:2", "LIST:1:0x0x0:0.5" }, order.shipments.Select(x => $"{x.shipmentTypeCode}:{x.position}:{x.dimension1}x{x.dimension2}x{x.dimension3}:{x.weight.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
            Assert.Empty(order.shipments[0].options);
            Assert.Equal(new[] { "PRZES_NIETYP", "UBEZP" }, order.shipments[1].options);
        }

        [Fact]
        public void Konwertuj_BezPobraniaDostarczenieWlasneIUslugi()
        {
            var list = List();
            // An amount of 0 counts as no cash on delivery, so codAmount and accountNumber stay
            // null even though an account number is given.
            list.Pobranie = new PobranieApaczka { Kwota = 0m, NumerKonta = "PL61" };
            list.Odbior = new OdbiorApaczka { Data = new DateTime(2024, 3, 5) };
            list.Uslugi = new UslugiZamowieniaApaczka { DostarczenieWlasne = true, ZwrotDokumentow = true, DoreczenieDoOsPrywatnej = true, DostawaWSobote = true, PodpisOsobyDoroslej = true };

            var order = ListApaczkaKonweter.Konwertuj(list, Konto).order;

            Assert.Null(order.codAmount);
            Assert.Null(order.accountNumber);
            // DostarczenieWlasne gives pickup type SELF and drops the pickup date that was set. It
            // adds no option, while the other four services map in the order shown.
            Assert.Equal("SELF", order.orderPickupType);
            Assert.Null(order.pickupDate);
            Assert.Equal(new[] { "ZWROT_DOK", "DOR_OSOBA_PRYW", "DOST_SOB", "PODPIS_DOROS" }, order.options);
        }

        /// <summary>
        /// Only the pallet code is checked here, because the first test already covers the box and
        /// envelope codes.
        /// </summary>
        [Theory]
        [InlineData(TypPaczkiApaczka.Paleta, "PALETA")]
        public void Konwertuj_TypPaczki(TypPaczkiApaczka typ, string kod)
        {
            var list = List();
            list.Podpaczki[0].Typ = typ;

            Assert.Equal(kod, ListApaczkaKonweter.Konwertuj(list, Konto).order.shipments[0].shipmentTypeCode);
        }
    }
}

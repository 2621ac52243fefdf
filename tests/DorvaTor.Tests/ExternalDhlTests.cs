/*
 * Checks the converters under DorvaTor.External.Dhl. ListDhlDoRequest builds a shipment order from
 * a ListDhl24, ListZwrotnyDhlDoRequest builds a return order, ListDhlParcelShopKonwerter builds a
 * ParcelShop order, and StatusDhlDoRekordStatusu builds a status record from a tracking event.
 * List builds one domestic list with two pieces, cash on delivery, pre-advice and Saturday
 * delivery. Each test changes one part of it and reads the request fields directly. Service and
 * payer codes, postal code and house number normalisation, the order of special services and the
 * parsing of event timestamps are all pinned here.
 */
using DorvaTor.External.Dhl.KONWERTERY;
using DorvaTor.External.Dhl.WebApi;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using System;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Converters of DorvaTor.External.Dhl (015): a list becomes a DHL24 / ParcelShop / return request, a tracking event a status record.
    /// </summary>
    public class ExternalDhlTests
    {
        /// <summary>
        /// The optional service and payer parameters let the theories reuse one list; NumerPlatnika
        /// 777 must come back as billingAccountNumber whatever payer type is chosen.
        /// </summary>
        static ListDhl24 List(TypUslugiDhl24 usluga = TypUslugiDhl24.Krajowa, TypPlatnikaDhl24 platnik = TypPlatnikaDhl24.Nadawca)
        {
            var list = new ListDhl24 { DataOdbioru = new DateTime(2024, 3, 5), KwotaPobrania = 123.45m, Platnik = platnik, NumerPlatnika = 777 };
            list.Nadawca = new KontrahentDhl24 { Nazwa = "Sklep", KodPocztowy = "00-950", Miasto = "Warszawa", NumerDomu = "1" };
            // The padded postal code and blank house number feed the normalisation checks: "30-001
            // " is expected as "30001" and " " as "-".
            list.Odbiorca = new KontrahentDhl24 { Nazwa = "Jan", KodKraju = "PL", KodPocztowy = "30-001 ", Miasto = "Kraków", NumerDomu = " ", Email = "j@x.pl", Telefon = "600" };
            list.Uslugi.TypUslugiPrzewozowej = usluga;
            list.Uslugi.Preawizacja = true;
            list.Uslugi.DoreczenieWSobote = true;
            // The pieces keep their order in pieceList, so index 0 is the Paczka row (quantity 2)
            // and index 1 the Paleta row (euroReturn from ZwrotPalet).
            list.Podpaczki.Add(new PodpaczkaDhl24 { Typ = TypPaczkiDhl24.Paczka, Waga = 12, Liczba = 2, Dlugosc = 40 });
            list.Podpaczki.Add(new PodpaczkaDhl24 { Typ = TypPaczkiDhl24.Paleta, Waga = 300, Liczba = 1, ZwrotPalet = true });
            return list;
        }

        [Fact]
        public void Dhl24_AdresyPaczkiIPobranieTrafiajaDoZlecenia()
        {
            // The label type argument is passed through unchanged as shipmentInfo.labelType.
            var z = ListDhlDoRequest.UtworzZLecenie(List(), "BLP");

            // For a Polish address the dash is removed from the postal code: "00-950" becomes
            // "00950".
            Assert.Equal("00950", z.ship.shipper.address.postalCode);
            Assert.Equal("30001", z.ship.receiver.address.postalCode);
            Assert.Equal("-", z.ship.receiver.address.houseNumber);
            Assert.Equal("j@x.pl", z.ship.receiver.preaviso.emailAddress);
            // The list sets no neighbour data, so the neighbour block is expected to be null
            // rather than an empty object.
            Assert.Null(z.ship.neighbour);
            Assert.Equal("2024-03-05", z.shipmentInfo.shipmentTime.shipmentDate);
            Assert.Equal("BLP", z.shipmentInfo.labelType);
            Assert.Equal(new[] { "PACKAGE", "PALLET" }, z.pieceList.Select(p => p.type));
            Assert.Equal(new[] { 12, 300 }, z.pieceList.Select(p => p.weight));
            Assert.Equal(2, z.pieceList[0].quantity);
            Assert.True(z.pieceList[1].euroReturn);
            var cod = z.shipmentInfo.specialServices.Single(s => s.serviceType == "COD");
            // The expected value is the float 123.45f, so serviceValue holds the decimal amount as
            // a float.
            Assert.Equal(123.45f, cod.serviceValue);
            Assert.Equal("BANK_TRANSFER", cod.collectOnDeliveryForm);
            // Preawizacja is set but is not a special service here; it travels as the receiver's
            // preaviso block. The services come in the order COD, then SOBOTA.
            Assert.Equal(new[] { "COD", "SOBOTA" }, z.shipmentInfo.specialServices.Select(s => s.serviceType));
        }

        [Fact]
        public void Dhl24_BezPobraniaIUslugBrakUslugDodatkowych_KodPortugaliiZostaje()
        {
            var list = List();
            list.KwotaPobrania = 0;
            list.Uslugi.DoreczenieWSobote = false;
            // Outside PL the dash stays: " 1000-001 " is only trimmed, giving "1000-001".
            list.Odbiorca.KodKraju = "PT";
            list.Odbiorca.KodPocztowy = " 1000-001 ";

            var z = ListDhlDoRequest.UtworzZLecenie(list, "LP");

            // A zero COD amount and no Saturday delivery leave an empty specialServices
            // collection, not null.
            Assert.Empty(z.shipmentInfo.specialServices);
            Assert.Equal("1000-001", z.ship.receiver.address.postalCode);
        }

        /// <summary>
        /// Every TypUslugiDhl24 value has its own two-character service code, so a new enum value
        /// needs its own row here.
        /// </summary>
        [Theory]
        [InlineData(TypUslugiDhl24.Krajowa, "AH")]
        [InlineData(TypUslugiDhl24.Domestic09, "09")]
        [InlineData(TypUslugiDhl24.Domestic12, "12")]
        [InlineData(TypUslugiDhl24.Connect, "EK")]
        [InlineData(TypUslugiDhl24.International, "PI")]
        [InlineData(TypUslugiDhl24.ConnectPlus, "CP")]
        [InlineData(TypUslugiDhl24.ConnectPlusPallet, "CM")]
        [InlineData(TypUslugiDhl24.Premium, "PR")]
        public void Dhl24_UslugaPrzewozowaMaKodDhl(TypUslugiDhl24 usluga, string kod)
        {
            Assert.Equal(kod, ListDhlDoRequest.UtworzZLecenie(List(usluga), "BLP").shipmentInfo.serviceType);
        }

        [Theory]
        [InlineData(TypPlatnikaDhl24.Nadawca, "SHIPPER")]
        [InlineData(TypPlatnikaDhl24.Odbiorca, "RECEIVER")]
        [InlineData(TypPlatnikaDhl24.Trzeci, "USER")]
        public void Dhl24_PlatnikMaKodDhl(TypPlatnikaDhl24 platnik, string kod)
        {
            // The payer enum maps to SHIPPER, RECEIVER or USER, and the account number is copied
            // whichever payer is chosen.
            var billing = ListDhlDoRequest.UtworzZLecenie(List(platnik: platnik), "BLP").shipmentInfo.billing;
            Assert.Equal(kod, billing.shippingPaymentType);
            Assert.Equal(777, billing.billingAccountNumber);
        }

        [Fact]
        public void Zwrot_TypUslugiDajeKodZwrotu_BrakUslugiJestBledem()
        {
            // Each List() call builds a new list, so the return swaps the two parties: the
            // return's sender is the original receiver, as the shipper name check expects.
            var zwrot = new ListZwrotnyDhl { Nadawca = List().Odbiorca, Odbiorca = List().Nadawca, TypUslugi = TypUslugiZwrotuDhl.Krajowa, DataWygasniecia = new DateTime(2024, 4, 1) };
            zwrot.Podpaczki.Add(new PodpaczkaDhl24 { Typ = TypPaczkiDhl24.Koperta, Waga = 1, Liczba = 1 });

            // The account number and label type are passed in separately; for this return the
            // payer is expected as RECEIVER with account 555.
            var r = ListZwrotnyDhlDoRequest.Konwertuj(zwrot, 555, "ZBLP");
            Assert.Equal("ZK", r.shipmentInfo.serviceType);
            Assert.Equal("RECEIVER", r.shipmentInfo.billing.shippingPaymentType);
            Assert.Equal(555, r.shipmentInfo.billing.billingAccountNumber);
            Assert.Equal("ENVELOPE", r.pieceList.Single().type);
            Assert.Equal("Jan", r.ship.shipper.address.name);

            zwrot.TypUslugi = TypUslugiZwrotuDhl.Connect;
            Assert.Equal("ZC", ListZwrotnyDhlDoRequest.Konwertuj(zwrot, 555, "ZBLP").shipmentInfo.serviceType);
            zwrot.TypUslugi = TypUslugiZwrotuDhl.Brak;
            // TypUslugiZwrotuDhl.Brak has no code, and the converter throws
            // NotImplementedException instead of sending an empty service type.
            Assert.Throws<NotImplementedException>(() => ListZwrotnyDhlDoRequest.Konwertuj(zwrot, 555, "ZBLP"));
        }

        [Fact]
        public void ParcelShop_RodzajUslugiEtykietaIKwotyWZleceniu()
        {
            var list = new ListDhlParcelShop { RodzajUslugi = RodzajUslugiDhlParcelShop.StaleOdbiory, KwotaPobrania = 12.5m, NumerParcelShop = "PL123", DataOdbioru = new DateTime(2024, 3, 5) };
            list.Nadawca.KodPocztowy = "00-950";
            list.Odbiorca.KodPocztowy = "30-001";
            list.Podpaczki.Add(new PodpaczkaDhlParcelShop { Typ = TypPaczkiDhlParcelShop.Paczka, Waga = 3, Liczba = 1 });

            // The ParcelShop billing account is a string here, unlike the int accounts of
            // ListDhl24 and the return.
            var s = ListDhlParcelShopKonwerter.Konwertuj(list, "999");
            Assert.Equal("REGULAR_PICKUP", s.shipmentInfo.dropOffType);
            Assert.Equal("LM", s.shipmentInfo.serviceType);
            // No label type is passed to this converter, yet "BLP" is expected, so this converter
            // always sets it.
            Assert.Equal("BLP", s.shipmentInfo.labelType);
            Assert.Equal("999", s.shipmentInfo.billing.billingAccountNumber);
            // COD goes out as text with two decimals and a dot: 12.5m becomes "12.50".
            Assert.Equal("12.50", s.shipmentInfo.specialServices.Single(u => u.serviceType == "COD").serviceValue);
            Assert.Equal("30001", s.ship.receiver.address.postcode);
            Assert.Equal("PL123", s.ship.servicePointAccountNumber);
            Assert.Equal(3, s.pieceList.Single().weight);

            list.RodzajUslugi = RodzajUslugiDhlParcelShop.ZamowienieKuriera;
            Assert.Equal("REQUEST_COURIER", ListDhlParcelShopKonwerter.Konwertuj(list, "999").shipmentInfo.dropOffType);
        }

        [Fact]
        public void Status_ZdarzenieDhlStajeSieRekordem_DoreczeniaKoncza()
        {
            // The timestamp is "yyyy-MM-dd HH:mm:ss" text; status "DOR" marks the record as ending
            // the tracking.
            var r = StatusDhlDoRekordStatusu.Konwertuj(new TrackAndTraceEvent { status = "DOR", description = "doręczona", terminal = "KRA", timestamp = "2024-03-06 14:05:00" }, "1234");

            Assert.Equal(new DateTime(2024, 3, 6, 14, 5, 0), r.DataStatusu);
            Assert.Equal("1234", r.NumerPaczki);
            Assert.Equal("KRA", r.SymbolOddzialu);
            Assert.True(r.CzyKonczacy);
            // CzyKonczacy can also be called on a bare status code; "SORT" is not a final status.
            Assert.False(StatusDhlDoRekordStatusu.CzyKonczacy("SORT"));
            // A timestamp in another format throws FormatException instead of yielding a default
            // date.
            Assert.Throws<FormatException>(() => StatusDhlDoRekordStatusu.Konwertuj(new TrackAndTraceEvent { status = "SORT", timestamp = "06.03.2024" }, "1234"));
        }
    }
}

/*
 * Checks ListFedExKonwerterV2.Konwertuj, which turns a RekordListuFedEx into the listV2 sent by
 * zapiszListV2, and KomunikatyBledow, which turns fault details into error lines. List builds one
 * domestic list paid by bank transfer, with a single parcel, insurance and no cash on delivery. It
 * pads some recipient fields with spaces to check trimming. Amounts and weights are expected as
 * text with two decimals and a comma, and weights are rounded up to a tenth. Uslugi flattens the
 * additional services into one string, so their order and arguments are checked in a single
 * assertion.
 */
using DorvaTor.External.Fedex.API;
using DorvaTor.External.Fedex.KONWERTERY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Fedex (012): a list becomes the listV2 of zapiszListV2 (recipient, parcels and
    /// their weights, cash on delivery, additional services); the carrier's fault details become error lines.
    /// </summary>
    public class ExternalFedexTests
    {
        static RekordListuFedEx List()
        {
            // Platnik and Email are null, and the payer and contact fields built from them are
            // expected as "" rather than null.
            return new RekordListuFedEx
            {
                FormaPlatnosci = FormaPlatnosci.Przelew, RodzajPrzesylki = RodzajPrzesylki.Krajowa, Placi = RodzajPlatnika.Nadawca,
                Platnik = null, Mpk = "MPK", Uwagi = "uwagi", DataNadania = new DateTime(2024, 3, 5, 14, 30, 0),
                Nadawca = new RekordNadawcyFedEx { Numer = "N1", Email = "n@firma.pl", Telefon = "111" },
                Odbiorca = new RekordOdbiorcyFedEx { CzyFirma = true, Nazwa = "Odbiorca SA", KodKraju = "PL", KodPocztowy = " 30-002 ", Miasto = "Kraków ", Ulica = "Długa", NumerDomu = "5", NumerLokalu = "  ", Telefon = " 222 ", Email = null },
                Paczki = new List<RekordPaczkiFedEx> { new RekordPaczkiFedEx { Waga = 2.31m, Rodzaj = RodzajPaczki.Paczka, Dlugosc = 40, CzyKsztalt = true } },
                Uslugi = new Uslugi { KwotaUbezpieczenia = 1500m, OpisZawartosci = "części" }
            };
        }

        [Fact]
        public void Konwertuj_PrzenosiOdbiorceNadawcePaczkiIUbezpieczenie()
        {
            var l = ListFedExKonwerterV2.Konwertuj(List());

            // The enums become short codes: Przelew "P", Nadawca "1", Krajowa "K". The send date
            // keeps hours and minutes.
            Assert.Equal(new[] { "P", "1", "K", "MPK", "uwagi", "2024-03-05 14:30" }, new[] { l.paymentForm, l.payerType, l.shipmentType, l.mpk, l.remarks, l.proofOfDispatch.sendDate });
            var a = l.receiver.addressDetails;
            // CzyFirma true becomes "1", and spaces are trimmed from the postal code, the city and
            // the blank flat number.
            Assert.Equal(new[] { "1", "Odbiorca SA", "PL", "30-002", "Kraków", "Długa", "5", "" }, new[] { a.isCompany, a.companyName, a.countryCode, a.postalCode, a.city, a.street, a.homeNo, a.localNo });
            Assert.Equal(new[] { "222", "" }, new[] { l.receiver.contactDetails.phoneNo, l.receiver.contactDetails.email });
            Assert.Equal(new[] { "N1", "n@firma.pl" }, new[] { l.sender.senderId, l.sender.contactDetails.email });
            Assert.Equal(new[] { "", "" }, new[] { l.payer.payerId, l.payer.contactDetails.phoneNo });
            var p = Assert.Single(l.parcels);
            // A weight of 2.31 is sent as "2,40": rounded up to a tenth, then written with two
            // decimals and a comma. CzyKsztalt true gives shape "1".
            Assert.Equal(new[] { "PL", "2,40", "40", "1" }, new[] { p.type, p.weight, p.dim1, p.shape });
            Assert.Equal(new[] { "1500,00", "części" }, new[] { l.insurance.insuranceValue, l.insurance.contentDescription });
            // With no Pobranie set, the cod block still exists but codValue is null.
            Assert.Null(l.cod.codValue);
            Assert.Empty(l.additionalServices);
        }

        [Theory]
        [InlineData(RodzajPaczki.Koperta, 0.01, "KP", "0,10")]
        [InlineData(RodzajPaczki.Paleta, 120.0, "PC", "120,00")]
        [InlineData(RodzajPaczki.Paczka, 2.35, "PL", "2,40")]
        public void Konwertuj_RodzajPaczkiIWagaZaokraglonaWGore(RodzajPaczki rodzaj, double waga, string typ, string wagaWyslana)
        {
            var list = List();
            list.Paczki[0].Rodzaj = rodzaj;
            list.Paczki[0].Waga = (decimal)waga;

            var p = ListFedExKonwerterV2.Konwertuj(list).parcels[0];

            Assert.Equal(new[] { typ, wagaWyslana }, new[] { p.type, p.weight });
        }

        [Theory]
        [InlineData(FormaZwrotuPobrania.Przelew, "B")]
        [InlineData(FormaZwrotuPobrania.Przekaz, "P")]
        public void Konwertuj_PobraniePodajeRodzajKwoteIKontoBezSpacji(FormaZwrotuPobrania forma, string rodzaj)
        {
            var list = List();
            // Spaces are removed from the account number: "12 3456 7890" becomes "1234567890".
            list.Uslugi.Pobranie = new RekordPobrania { Kwota = 99.9m, FormaZwrotu = forma, NumerKonta = "12 3456 7890" };

            var cod = ListFedExKonwerterV2.Konwertuj(list).cod;

            Assert.Equal(new[] { rodzaj, "99,90", "1234567890" }, new[] { cod.codType, cod.codValue, cod.bankAccountNumber });
        }

        static string Uslugi(uslugaDodatkowa[] uslugi)
        {
            // A service without arguments prints only its id; one with arguments adds its
            // code=value pairs in brackets.
            return string.Join(" ", uslugi.Select(u => u.serviceId + (u.serviceArguments == null ? "" : "[" + string.Join(",", u.serviceArguments.Select(a => a.code + "=" + a.argValue)) + "]")));
        }

        [Fact]
        public void Konwertuj_UslugiDodatkoweWKolejnosciZArgumentami()
        {
            var list = List();
            var u = list.Uslugi;
            u.Zaladunek = u.Telefon = u.ZwrotDokumentow = u.DoreczenieDoRakWlasnych = u.ZwrotPalet = u.PakietZwrotny = true;
            u.IloscPaletEU = 2;
            u.PowiadomieniaEmail = RodzajPowiadomieniaFedEx.Odbiorca;
            u.PowiadomieniaSms = RodzajPowiadomieniaFedEx.NadawcaOdbiorca;
            u.Zastrzezenie.DoGodziny = ZastrzezenieDoreczeniaDoGodz.Do10;
            u.Zastrzezenie.NaGodzine = ZastrzezenieDoreczeniaNaGodz.Zd_19_22;
            u.Zastrzezenie.NaDzien = ZastrzezenieDoreczeniaNaDzien.Sobota;

            var wynik = Uslugi(ListFedExKonwerterV2.Konwertuj(list).additionalServices);

            // The expected order is load, phone as PRE, document return, personal delivery, the
            // email and SMS notices (Odbiorca as 2, NadawcaOdbiorca as 3), pallet return with the
            // EU count and EP 0, the hour limit, the evening window, Saturday, and the return pack
            // last.
            Assert.Equal("ZAL PRE DOC_RETURN PERSONALIZED_DELIVERY EMAIL[VALUE=2] SMS[VALUE=3] PALLET_RETURN[EU=2,EP=0] ND10 EVENING_DELIVERY[GODZ=19-22] SATURDAY_DELIVERY[S=S] PAZ", wynik);
        }

        [Theory]
        [InlineData(ZastrzezenieDoreczeniaDoGodz.Do09, ZastrzezenieDoreczeniaNaGodz.Brak, "ND9")]
        [InlineData(ZastrzezenieDoreczeniaDoGodz.Do12, ZastrzezenieDoreczeniaNaGodz.Zd_17_19, "ND12 EVENING_DELIVERY[GODZ=17-19]")]
        public void Konwertuj_ZastrzezeniaGodzinDoreczenia(ZastrzezenieDoreczeniaDoGodz doGodziny, ZastrzezenieDoreczeniaNaGodz naGodzine, string oczekiwane)
        {
            var list = List();
            list.Uslugi.Zastrzezenie.DoGodziny = doGodziny;
            list.Uslugi.Zastrzezenie.NaGodzine = naGodzine;

            Assert.Equal(oczekiwane, Uslugi(ListFedExKonwerterV2.Konwertuj(list).additionalServices));
        }

        [Fact]
        public void KomunikatyBledow_FaultDajeLinieKomunikatKodAPustyFaultNic()
        {
            var fault = new Fault { bledy = new[] { new blad { error = "Błędny kod pocztowy", kod = "E12", opis = "kod" }, new blad { error = "Brak wagi", kod = "E7" } } };

            // Each error becomes "message (code)"; opis does not appear in this form.
            Assert.Equal(new[] { "Błędny kod pocztowy (E12)", "Brak wagi (E7)" }, KomunikatyBledow.Konwertuj(fault));
            // A null Fault and a Fault with no bledy both give an empty result rather than an
            // exception.
            Assert.Empty(KomunikatyBledow.Konwertuj((Fault)null));
            Assert.Empty(KomunikatyBledow.Konwertuj(new Fault()));
            // The overload on the error array gives a longer form that carries both the code and
            // the description.
            Assert.Contains("Kod E12, Opis: kod", KomunikatyBledow.Konwertuj(fault.bledy));
        }
    }
}

/*
 * Tests ListDpdDoOpemUmlf.GetOpenUMLFeV1 and DpdWebApiService, starting each case from the ListDPD
 * built by List() and changing a few properties first. The converter tests read the returned
 * package: sender and receiver fields, references, parcels with optional sizes, and the services
 * block, where each option should fill only its own member. The service tests check that
 * ZapiszList stops on an unknown currency without setting NumerListu. They also check that
 * PrzygotujManifest writes the account's postal code into the request even when the call fails.
 * The manifest test swaps the static DpdWebApiService.Endpoint and puts it back in finally.
 */
using DorvaTor.External.Dpd;
using DorvaTor.External.Dpd.KONWERTERY;
using DorvaTor.External.Dpd.WebApi;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System.Collections.Generic;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Dpd (006): a list becomes the package of generatePackagesNumbersV4 (addresses,
    /// parcels and their sizes, cash on delivery, services); wrong currencies stop it before sending.
    /// </summary>
    public class ExternalDpdTests
    {
        /// <summary>
        /// Each call builds a fresh list, so one test's changes do not reach another. The second
        /// parcel has only a weight, which is the case where no dimensions are sent.
        /// </summary>
        static ListDPD List()
        {
            return new ListDPD
            {
                NadawcaFid = 1495, NadawcaNazwaFirmy = "Nadawca", NadawcaKodKraju = "PL", NadawcaMiasto = "Łódź",
                OdbiorcaNazwaFirmy = "Odbiorca", OdbiorcaNazwisko = "Nowak", OdbiorcaKodKraju = "DE", OdbiorcaKodPocztowy = "10115",
                OdbiorcaAdres = "Hauptstr. 1", OdbiorcaMiasto = "Berlin", OdbiorcaTelefon = "+49 1", OdbiorcaEmail = "o@firma.de",
                NumerReferencyjny1 = "R1", NumerReferencyjny3 = "R3",
                Podpaczki = new List<PodpaczkaDPD>
                {
                    new PodpaczkaDPD { OpisZawartosci = "książki", DaneKlienta1 = "K1", Waga = 2.35m, Dlugosc = 40, Szerokosc = 30, Wysokosc = 20 },
                    new PodpaczkaDPD { Waga = 0.5m }
                }
            };
        }

        [Fact]
        public void GetOpenUMLFeV1_PrzenosiAdresyReferencjeIPaczki()
        {
            var p = ListDpdDoOpemUmlf.GetOpenUMLFeV1(List());

            // SENDER is the expected payer for the base list exactly as List() builds it.
            Assert.Equal(payerTypeEnumOpenUMLFeV1.SENDER, p.payerType);
            // fidSpecified must be true together with fid; in the Specified pattern, a value whose
            // flag is false is left out of the serialized request.
            Assert.Equal(new object[] { 1495, true, "Nadawca", "Łódź" }, new object[] { p.sender.fid, p.sender.fidSpecified, p.sender.company, p.sender.city });
            Assert.Equal(new[] { "Odbiorca", "Nowak", "DE", "10115", "Hauptstr. 1", "Berlin", "+49 1", "o@firma.de" },
                new[] { p.receiver.company, p.receiver.name, p.receiver.countryCode, p.receiver.postalCode, p.receiver.address, p.receiver.city, p.receiver.phone, p.receiver.email });
            // ref2 stays null because NumerReferencyjny2 is never set. Each reference keeps its
            // own slot, so R3 lands in ref3 and does not move up into ref2.
            Assert.Equal(new[] { "R1", null, "R3" }, new[] { p.ref1, p.ref2, p.ref3 });
            Assert.Equal(2, p.parcels.Length);
            var pierwsza = p.parcels[0];
            // The decimal weight 2.35m comes out as the double 2.35. Each dimension set on the
            // parcel turns on its matching Specified flag.
            Assert.Equal(new object[] { "książki", "K1", 2.35, 40, 30, 20, true, true, true },
                new object[] { pierwsza.content, pierwsza.customerData1, pierwsza.weight, pierwsza.sizeX, pierwsza.sizeY, pierwsza.sizeZ, pierwsza.sizeXSpecified, pierwsza.sizeYSpecified, pierwsza.sizeZSpecified });
            // The parcel with only a weight must leave all three size flags off, so no zero
            // dimensions are sent.
            Assert.False(p.parcels[1].sizeXSpecified || p.parcels[1].sizeYSpecified || p.parcels[1].sizeZSpecified);
            // With no cash-on-delivery amount and no delivery option, cod and guarantee are null
            // rather than empty objects.
            Assert.Null(p.services.cod);
            Assert.Null(p.services.guarantee);
        }

        [Fact]
        public void GetOpenUMLFeV1_KwotyPobraniaUbezpieczeniaICla()
        {
            var list = List();
            list.KwotaPobrania = 1234.5m;
            list.PobranieWaluta = WalutaDpd.EUR;
            list.KwotaUbezpieczenia = 0m;
            list.UslugaOdprawyCelnej = true;
            list.OdprawaCelnaKwota = 10m;
            list.OdprawaCelnaWaluta = WalutaDpd.CHF;

            var s = ListDpdDoOpemUmlf.GetOpenUMLFeV1(list).services;

            // Amounts become strings with two decimals and a dot: 1234.5 becomes "1234.50" and 10
            // becomes "10.00".
            Assert.Equal(new object[] { "1234.50", serviceCurrencyEnum.EUR }, new object[] { s.cod.amount, s.cod.currency });
            // A KwotaUbezpieczenia of zero produces no declaredValue at all, so zero is treated
            // the same as absent.
            Assert.Null(s.declaredValue);
            // Duty takes its currency from OdprawaCelnaWaluta, independent of the EUR used for
            // cash on delivery.
            Assert.Equal(new object[] { "10.00", serviceCurrencyEnum.CHF }, new object[] { s.duty.amount, s.duty.currency });
        }

        /// <summary>
        /// Brak with Saturday gives SATURDAY, but Na930 with Saturday gives TIME0930, so a chosen
        /// time option takes precedence over the Saturday flag.
        /// </summary>
        [Theory]
        [InlineData(ZastrzDoreczeniaDpdEnum.Brak, false, null)]
        [InlineData(ZastrzDoreczeniaDpdEnum.Brak, true, serviceGuaranteeTypeEnumOpenUMLFeV1.SATURDAY)]
        [InlineData(ZastrzDoreczeniaDpdEnum.Na930, true, serviceGuaranteeTypeEnumOpenUMLFeV1.TIME0930)]
        [InlineData(ZastrzDoreczeniaDpdEnum.Na1200, false, serviceGuaranteeTypeEnumOpenUMLFeV1.TIME1200)]
        [InlineData(ZastrzDoreczeniaDpdEnum.NaGodzine, false, serviceGuaranteeTypeEnumOpenUMLFeV1.TIMEFIXED)]
        [InlineData(ZastrzDoreczeniaDpdEnum.International, false, serviceGuaranteeTypeEnumOpenUMLFeV1.INTER)]
        [InlineData(ZastrzDoreczeniaDpdEnum.NextDay, false, serviceGuaranteeTypeEnumOpenUMLFeV1.DPDNEXTDAY)]
        public void GetOpenUMLFeV1_GwarancjaZeZastrzezeniaAlboSoboty(ZastrzDoreczeniaDpdEnum zastrzezenie, bool sobota, serviceGuaranteeTypeEnumOpenUMLFeV1? oczekiwana)
        {
            var list = List();
            list.UslugaDoreczenia = zastrzezenie;
            // The hour is set in every row, but only the TIMEFIXED row expects it to reach
            // guarantee.value.
            list.UslugaDoreczeniaGodzina = "14:00";
            list.DoreczenieWSobote = sobota;

            var g = ListDpdDoOpemUmlf.GetOpenUMLFeV1(list).services.guarantee;

            Assert.Equal(oczekiwana, g?.type);
            Assert.Equal(oczekiwana == serviceGuaranteeTypeEnumOpenUMLFeV1.TIMEFIXED ? "14:00" : null, g?.value);
        }

        /// <summary>
        /// Each row pairs a bool property of ListDPD with the one services member it must fill.
        /// </summary>
        [Theory]
        [InlineData(nameof(ListDPD.DoRakWlasnych), "inPers")]
        [InlineData(nameof(ListDPD.DoreczenieDoOsobyFizycznej), "privPers")]
        [InlineData(nameof(ListDPD.ZwrotDokumentow), "rod")]
        [InlineData(nameof(ListDPD.PaczkaDox), "dox")]
        [InlineData(nameof(ListDPD.PrzesylkaZwrotna), "cud")]
        [InlineData(nameof(ListDPD.UslugaWniesienia), "carryIn")]
        [InlineData(nameof(ListDPD.UslugaPalety), "pallet")]
        public void GetOpenUMLFeV1_UslugaWlaczaTylkoSwojaFlage(string usluga, string flaga)
        {
            var list = List();
            // Reflection sets the named property, so a single test body covers every option.
            typeof(ListDPD).GetProperty(usluga).SetValue(list, true);

            var s = ListDpdDoOpemUmlf.GetOpenUMLFeV1(list).services;

            // Every property of servicesOpenUMLFeV4 must be null except the named flag. This also
            // catches an option that fills a second member, and it confirms cod and guarantee stay
            // empty.
            foreach (var p in typeof(servicesOpenUMLFeV4).GetProperties())
            {
                Assert.True((p.Name == flaga) == (p.GetValue(s) != null), p.Name);
            }
        }

        /// <summary>
        /// A padded point code is trimmed into dpdPickup.pudo, while null or whitespace leaves
        /// dpdPickup null. Firma and OsPrywatna fill selfCol.receiver with COMP and PRIV, and Brak
        /// leaves selfCol null.
        /// </summary>
        [Theory]
        [InlineData(OdbiorWlasny.Brak, " PL11033 ", null, "PL11033")]
        [InlineData(OdbiorWlasny.Firma, null, serviceSelfColReceiverTypeEnumOpenUMLFeV1.COMP, null)]
        [InlineData(OdbiorWlasny.OsPrywatna, "  ", serviceSelfColReceiverTypeEnumOpenUMLFeV1.PRIV, null)]
        public void GetOpenUMLFeV1_PunktPudoIOdbiorWlasny(OdbiorWlasny odbior, string punkt, serviceSelfColReceiverTypeEnumOpenUMLFeV1? odbiorca, string pudo)
        {
            var list = List();
            list.OdbiorWlasny = odbior;
            list.KodPunktuPudo = punkt;

            var s = ListDpdDoOpemUmlf.GetOpenUMLFeV1(list).services;

            Assert.Equal(odbiorca, s.selfCol?.receiver);
            Assert.Equal(pudo, s.dpdPickup?.pudo);
        }

        [Fact]
        public void ZapiszList_NieznanaWalutaZatrzymujeListPrzedWyslaniem()
        {
            var list = List();
            list.UbezpieczenieWaluta = WalutaDpd.Nieznana;

            var stan = new DpdWebApiService(new KontoDPD()).ZapiszList(list);

            // The unknown insurance currency ends the call with one message and the
            // WeryfikacjaWewnetrzna status, and NumerListu stays unset.
            Assert.Equal(StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna, stan.Status);
            Assert.Equal(new[] { "Nieprawidłowa waluta dla ubezpieczenia" }, stan.Bledy);
            Assert.Null(list.NumerListu);
        }

        [Fact]
        public void PrzygotujManifest_AdresOdbioruZKodemPocztowymKonta()
        {
            var adres = DpdWebApiService.Endpoint;
            // The static endpoint points at port 1 on loopback, where no answer is expected. The
            // call therefore ends in Blad but still keeps the request it built.
            DpdWebApiService.Endpoint = "https://127.0.0.1:1/";
            try
            {
                // Only IdDPD is set on the list, so the postal code in the request can only come
                // from KontoDPD.KodPocztowy.
                var stan = new DpdWebApiService(new KontoDPD { KodPocztowy = "90001" }).PrzygotujManifest(new List<ListDPD> { new ListDPD { IdDPD = 5 } }, false);

                Assert.Equal(StatusPobraniaEtykiety.Blad, stan.Status);
                // RequestResponse still holds the outgoing XML after the failed call, which is
                // what this assertion reads.
                Assert.Contains("<postalCode>90001</postalCode>", stan.RequestResponse);
            }
            finally
            {
                // Restoring the static endpoint keeps later users of DpdWebApiService off the
                // unreachable address.
                DpdWebApiService.Endpoint = adres;
            }
        }
    }
}

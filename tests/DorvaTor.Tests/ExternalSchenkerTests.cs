/*
 * Checks the conversion of a list into the transport-order request, the service's refusal of lists
 * before sending, and the reading of SOAP fault rows, SSCC numbers and the package dictionary. The
 * converters and several service methods are not public, so Wywolaj finds a method by name across
 * all bindings and rethrows the exception it raises. Wyslane uses Wywolaj to call NaZlecenie2 with
 * a fixed customer number. The request type exposes public fields, which Pole reads by name and
 * casts. List and Strona build fresh inputs, so each test changes only what it checks.
 */
using DorvaTor.External.Schenker;
using DorvaTor.External.Schenker.TransportOrders;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.Schenker (037): a list becomes the createOrder request (parties, parcels, ADR, services
    /// with their parameters, references); lists the account's own checks refuse stop before sending; the
    /// carrier's fault rows, SSCC numbers and package dictionary are read back.
    /// </summary>
    public class ExternalSchenkerTests
    {
        /// <summary>
        /// A null target calls a static method. The inner exception is rethrown so that a failure
        /// shows the called method's own error rather than the reflection wrapper.
        /// </summary>
        static object Wywolaj(object obiekt, Type typ, string metoda, params object[] argumenty)
        {
            try { return typ.GetMethod(metoda, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obiekt, argumenty); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// The request ZapiszList sends (the part's internal createOrderRequest): the part's internal converter.
        /// </summary>
        static object Wyslane(ListSchenker list)
        {
            var konwerter = typeof(SchenkerApiService).Assembly.GetType("DorvaTor.External.Schenker.KONWERTERY.ListSchenkerKonwerter", true);
            // K100 is the only account field set, and it becomes the request's clientId.
            return Wywolaj(null, konwerter, "NaZlecenie2", list, new KontoSchenker { NumerKlienta = "K100" });
        }

        static T Pole<T>(object zlecenie, string pole)
        {
            // Request members are fields, so GetField is used; a wrong name makes GetField return
            // null and the call fail.
            return (T)zlecenie.GetType().GetField(pole).GetValue(zlecenie);
        }

        static KontrahentSchenker Strona(string nazwa)
        {
            // Each party gets a customer number prefixed with "C-" and its own name, so sender,
            // recipient and payer can be told apart in the request.
            return new KontrahentSchenker { NumerKlienta = "C-" + nazwa, NumerLokalizacji = "L1", NumerPaletowy = "P1", Nazwa1 = nazwa, Nazwa2 = "oddział", OsobaKontaktowa = "Jan", NIP = "5250000000", Email = "e@x.pl", Telefon = "600", Ulica = "Prosta 1", Miejscowosc = "Poznań", KodPocztowy = "60-001", KodKraju = "PL" };
        }

        static ListSchenker List()
        {
            var list = new ListSchenker { TypProduktu = TypProduktuSchenker.SYSTEM, OdbiorOd = new DateTime(2024, 3, 5, 8, 0, 0), OdbiorDo = new DateTime(2024, 3, 5, 16, 0, 0), DoreczenieOd = new DateTime(2024, 3, 6, 8, 0, 0), DoreczenieDo = new DateTime(2024, 3, 6, 12, 0, 0), Komentarz = "k", InstrukcjeDoreczenia = "i" };
            list.Nadawca = Strona("Nadawca");
            list.Odbiorca = Strona("Odbiorca");
            list.Platnik = Strona("Platnik");
            list.Paczki.Add(new PaczkaSchenker { IdOpakowania = 1, Nazwa = "meble", KodOpakowania = "EP", LiczbaOpakowan = 2, TypZabezpieczenia = "folia", Waga = 120.5m, Objetosc = 1.44m, Szerokosc = 0.8m, Dlugosc = 1.2m, Wysokosc = 1.5m, CzyPietrowanie = true });
            list.Adr.Add(new AdrSchenker { NumerUN = "1203", Grupa = "II", Waga = 20m, LiczbaOpakowan = 1, TypOpakowania = "kanister", NazwaTechniczna = "benzyna" });
            list.Referencje.Add(new ReferencjaSchenker { Typ = TypReferencjiSchenker.FV, Numer = "FV/1" });
            return list;
        }

        [Fact]
        public void NaZlecenie2_PrzenosiStronyPaczkiAdrIReferencje()
        {
            var r = Wyslane(List());

            var n = Pole<Party>(r, "sender");

            Assert.Equal(new[] { "K100", "SYSTEM", "k", "i" }, new[] { "clientId", "product", "comment", "deliveryInstructions" }.Select(x => Pole<string>(r, x)));
            // The pickup times pass through. The delivery window set on the list arrives as null
            // for this list.
            Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 5, 8, 0, 0), new DateTime(2024, 3, 5, 16, 0, 0), null, null }, new[] { "pickupFrom", "pickupTo", "deliveryFrom", "deliveryTo" }.Select(x => Pole<DateTime?>(r, x)));
            Assert.Equal(new[] { "C-Nadawca", "L1", "P1", "Nadawca", "oddział", "Jan", "5250000000", "e@x.pl", "600", "Prosta 1", "Poznań", "60-001", "PL" },
                new[] { n.clientId, n.locationId, n.palletId, n.name1, n.name2, n.contactPerson, n.nip, n.email, n.phone, n.street, n.city, n.postCode, n.countryCode });
            Assert.Equal(new[] { "Odbiorca", "C-Platnik" }, new[] { Pole<Party>(r, "recipient").name1, Pole<Party>(r, "payer").clientId });
            var p = Pole<Colli[]>(r, "packages").Single();
            // CzyPietrowanie becomes stack, and nonStandard is false because nothing sets it.
            Assert.Equal(new object[] { 1, "meble", "EP", 2, "folia", 120.5m, 1.44m, 0.8m, 1.2m, 1.5m, true, false }, new object[] { p.colliId, p.name, p.packCode, p.quantity, p.protection, p.weight, p.volume, p.width, p.length, p.height, p.stack, p.nonStandard });
            var a = Pole<Adr[]>(r, "adrs").Single();
            Assert.Equal(new object[] { "1203", "II", 20m, 1, "kanister", "benzyna" }, new object[] { a.unNo, a.group, a.weight, a.quantity, a.packageType, a.technicalName });
            var referencja = Pole<Reference[]>(r, "references").Single();
            // The FV reference type is sent as its numeric code 3.
            Assert.Equal(new object[] { 3, "FV/1" }, new object[] { referencja.type, referencja.number });
            // With no service flags set, services is an empty array rather than null.
            Assert.Empty(Pole<Service[]>(r, "services"));
        }

        [Fact]
        public void NaZlecenie2_KazdaUslugaWysylaKodZeSwojejEtykiety()
        {
            // Each bool property of UslugiSchenker whose Description starts with a bracketed
            // number is switched on alone, on a fresh list; that number is the service code
            // expected. Properties without such a label are skipped, so a new service is covered
            // as soon as it is labelled.
            foreach (var usluga in typeof(UslugiSchenker).GetProperties().Where(x => x.PropertyType == typeof(bool)))
            {
                var etykieta = Regex.Match(usluga.GetCustomAttribute<DescriptionAttribute>()?.Description ?? "", @"^\[(\d+)\]");
                if (!etykieta.Success)
                    continue;
                var list = List();
                usluga.SetValue(list.Uslugi, true);

                // Assert.Single also proves that switching on one flag adds exactly one service.
                Assert.Equal(int.Parse(etykieta.Groups[1].Value), Assert.Single(Pole<Service[]>(Wyslane(list), "services")).code);
            }
        }

        [Fact]
        public void NaZlecenie2_UslugiNiosaPaletyDokumentyIKontakty()
        {
            var list = List();
            var u = list.Uslugi;
            // Counts and texts travel in the params of their services: the pallet counts go in
            // param1, and the return documents as count, type and reference.
            u.CzyObrotPaletami = true; u.LiczbaPaletZwrotnych = 4; u.CzySystemPaletowy11 = true; u.LiczbaPaletZwrotnych11 = 6;
            u.CzyDokumentyZwrotne = true; u.DokumentyZwrotne = new DokumentyZwrotneSchenker { LiczbaDokumentow = 2, Typ = "WZ", NumerReferencyjny = "WZ/1" };
            // A flag whose details object is null still sends its service, with all params null.
            u.CzyDokumentyZwrotneOryginal = true; u.DokumentyZwrotneOryginal = null;
            u.CzyAwizacjaEmailOdbiorcy = true; u.EmailDoAwizacjiOdbiorcy = "o@x.pl"; u.CzyAwizacjaSmsNadawcy = true; u.TelefonDoAwizacjiSmsNadawcy = "601";

            // Services are keyed by code, which also makes any duplicate code fail here.
            var s = Pole<Service[]>(Wyslane(list), "services").ToDictionary(x => x.code, x => new[] { x.param1, x.param2, x.param3 });

            // The services come out in this code order: 7, 27, 28, 64, 81, 92.
            Assert.Equal(new[] { 7, 27, 28, 64, 81, 92 }, s.Keys);
            Assert.Equal(new[] { "4", null, null }, s[7]);
            Assert.Equal(new[] { "6", null, null }, s[64]);
            Assert.Equal(new[] { "2", "WZ", "WZ/1" }, s[27]);
            Assert.Equal(new string[] { null, null, null }, s[28]);
            Assert.Equal(new[] { "o@x.pl", null, null }, s[81]);
            Assert.Equal(new[] { "601", null, null }, s[92]);
        }

        [Theory]
        [InlineData(TypProduktuSchenker.Parcel, false, "Usługa paczkowa Parcel nie jest już obsługiwana.")]
        [InlineData(TypProduktuSchenker.SYSTEM, true, "Brak numeru NIP płatnika")]
        public void ZapiszList_PaczkowyAlboOdrzuconyWlasnaWalidacjaNieJestWysylany(TypProduktuSchenker produkt, bool walidacjaWlasna, string blad)
        {
            var list = List();
            list.TypProduktu = produkt;
            // The payer's NIP is emptied in both cases; with the account's own validation on, that
            // becomes the only error. With validation off, the Parcel product is refused with its
            // own message.
            list.Platnik.NIP = "";
            // The dictionary allows EP with limits above the list's weight and sizes, so the
            // package check adds no error of its own.
            var slownik = new List<OpakowanieSchenker> { new OpakowanieSchenker { Kod = "EP", Waga = { Maksymalna = 1000 }, Dlugosc = { Maksymalna = 2 }, Szerokosc = { Maksymalna = 2 }, Wysokosc = { Maksymalna = 2 } } };

            var stan = new SchenkerApiService(new KontoSchenker { WalidacjaWlasna = walidacjaWlasna }, slownik).ZapiszList(list);

            Assert.Equal(StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna, stan.Status);
            Assert.Equal(new[] { blad }, stan.Bledy);
        }

        [Fact]
        public void GetTransportOrderFaultRow_WierszeBleduZOdpowiedziSoap()
        {
            // Fault rows sit under detail/transportOrderFaultList inside a SOAP Fault; each one is
            // read as "code - message", in document order.
            var xml = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><detail><transportOrderFaultList>"
                + "<transportOrderFaultRow><errorCode>E12</errorCode><errorMessage>Zły kod pocztowy</errorMessage></transportOrderFaultRow>"
                + "<transportOrderFaultRow><errorCode>E40</errorCode><errorMessage>Brak NIP</errorMessage></transportOrderFaultRow></transportOrderFaultList></detail></s:Fault></s:Body></s:Envelope>";

            Assert.Equal(new[] { "E12 - Zły kod pocztowy", "E40 - Brak NIP" }, new OdczytanieBleduSchenkerService().GetTransportOrderFaultRow(xml));
        }

        [Fact]
        public void OdpowiedzCreateOrder_NumerySsccTrafiajaDoPaczekPoColliId()
        {
            // The two SSCC helpers need no package dictionary, so null is passed.
            var serwis = new SchenkerApiService(new KontoSchenker(), null);
            var paczki = new List<PaczkaSchenker> { new PaczkaSchenker { IdOpakowania = 1 }, new PaczkaSchenker { IdOpakowania = 2 }, new PaczkaSchenker { IdOpakowania = 3 } };
            // A null entry and two numbers for colliId 2 cover gaps and duplicates.
            var sscc = new[] { new Sscc { colliId = 1, ssccNo = "S1" }, null, new Sscc { colliId = 2, ssccNo = "S2a" }, new Sscc { colliId = 2, ssccNo = "S2b" } };

            // DopiszNumeryPaczek receives the non-null numbers and writes them onto packages by
            // IdOpakowania, joining several with ", "; a package with no number stays null.
            Wywolaj(serwis, typeof(SchenkerApiService), "DopiszNumeryPaczek", paczki, sscc.Where(x => x != null).ToArray());
            // The array is wrapped in object[] because on its own, through array covariance, it
            // would be taken as the whole params argument list. The helper skips the null entry
            // and returns one entry per number, not per package.
            var podpaczki = (List<PrzygotowaniaPodpaczka>)Wywolaj(serwis, typeof(SchenkerApiService), "GetIdentyfikatoryPaczek", new object[] { sscc });

            Assert.Equal(new[] { "S1", "S2a, S2b", null }, paczki.Select(x => x.Numer));
            Assert.Equal(new[] { "1:S1", "2:S2a", "2:S2b" }, podpaczki.Select(x => x.Identyfikator + ":" + x.NumerPodpaczki));
        }

        [Fact]
        public void OpakowanieKonwerter_SlownikPaczekDajeOpakowaniaZLimitami()
        {
            var konwerter = typeof(SchenkerApiService).Assembly.GetType("DorvaTor.External.Schenker.KONWERTERY.OpakowanieKonwerter", true);
            // Only weight limits are given, and a null entry is included; the converter drops the
            // null and leaves the unset limits at zero.
            var slownik = new[] { new Package { code = "EP", name = "Europaleta", pallet = true, palletPlaces = 1, products = "SYSTEM", weight = new PackageLimit { min = 1, max = 1000, def = 300, warning = 800 } }, null };

            // Wrapped in object[] for the same params reason as above.
            var o = ((List<OpakowanieSchenker>)Wywolaj(null, konwerter, "Get", new object[] { slownik })).Single();

            // palletPlaces becomes a decimal count of pallet places.
            Assert.Equal(new object[] { "EP", "Europaleta", true, 1m, "SYSTEM" }, new object[] { o.Kod, o.Nazwa, o.CzyPaletowe, o.MiejscPaletowych, o.DozwoloneProdukty });
            Assert.Equal(new[] { 1m, 1000m, 300m, 800m }, new[] { o.Waga.Minimalna, o.Waga.Maksymalna, o.Waga.Domyslna, o.Waga.Ostrzezenie });
            Assert.Equal(0m, o.Dlugosc.Maksymalna);
            // A null dictionary gives an empty list, not null.
            Assert.Empty((List<OpakowanieSchenker>)Wywolaj(null, konwerter, "Get", new object[] { null }));
        }
    }
}

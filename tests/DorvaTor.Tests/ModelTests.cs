/*
 * Checks the DorvaTor.Model rules with xUnit: settings written to files and serialized, the
 * licence state under a demo id, carrier accounts and history data stored in a Firebird database,
 * carrier list validation rules, the encryption and MD5 helpers, the SQL text of history search
 * conditions, and several carrier model classes. File tests work in NowyKatalog folders. Database
 * tests open BazaFirebird in using blocks and go through its Konfiguracja or ConnectionString.
 * ZUstawieniami saves and restores the AdminPrefs singleton fields it changes, because that object
 * is shared by every test in the process.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Rules of DorvaTor.Model (022): settings files, the licence, carrier list validation, encryption, history search SQL.
    /// </summary>
    public class ModelTests
    {
        // ---------- USTAWIENIA / Serializacja: settings written to a file and read back ----------

        static string NowyKatalog()
        {
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-ust-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            return katalog;
        }

        /// <summary>
        /// Two records for one module: FedEx is enabled and in the context menu, while TBA is in
        /// the menu but disabled; the settings tests read these flags back.
        /// </summary>
        static KonfiguracjaMetod Konfiguracja()
        {
            var konfiguracja = new KonfiguracjaMetod();
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody { Modul = Zrodlo.Allegro, Metoda = MetodaEksportuEnum.FedEx, Wlaczona = true, WlaczonaWMenuKontekstowym = true });
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody { Modul = Zrodlo.Allegro, Metoda = MetodaEksportuEnum.TBA, Wlaczona = false, WlaczonaWMenuKontekstowym = true });
            return konfiguracja;
        }

        [Fact]
        public void Ustawienia_ZapisaneDoPlikuWczytujaSieZPowrotem()
        {
            // UstawieniaZPliku is bound to an empty folder, and its files are named by each type's
            // NAZWA_PLIKU.
            var baza = new UstawieniaZPliku(NowyKatalog());

            // DoPliku is given no file name, yet the file is then read as
            // KonfiguracjaMetod.NAZWA_PLIKU, so the object supplies its own name.
            baza.DoPliku(Konfiguracja());
            var wczytana = baza.ZPliku<KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU);

            Assert.True(baza.CzyIstnieje(KonfiguracjaMetod.NAZWA_PLIKU));
            var menu = wczytana.GetKonfiguracjaMetodKontekstowych(Zrodlo.Allegro);
            // Fedex is true because its record is both enabled and in the menu.
            Assert.True(menu.Fedex);
            // There is no record for FedexEdycja, so it stays false.
            Assert.False(menu.FedexEdycja);
            // The TBA record is in the menu but disabled, so the menu entry needs both flags set.
            Assert.False(menu.Tba);
        }

        [Fact]
        public void KonfiguracjaMetod_ModulyPrzesylekCzytajaRekordyMojaPaczka()
        {
            var konfiguracja = new KonfiguracjaMetod();
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody { Modul = Zrodlo.MojaPaczka, Metoda = MetodaEksportuEnum.FedEx, Wlaczona = true, WlaczonaWMenuKontekstowym = true });
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody { Modul = Zrodlo.OneShipment, Metoda = MetodaEksportuEnum.TBA, Wlaczona = true, WlaczonaWMenuKontekstowym = true });

            // OneShipment reads the MojaPaczka records: the FedEx record stored for MojaPaczka
            // turns Fedex on.
            Assert.True(konfiguracja.GetKonfiguracjaMetodKontekstowych(Zrodlo.OneShipment).Fedex);
            // The TBA record stored under OneShipment itself is ignored, so Tba is false.
            Assert.False(konfiguracja.GetKonfiguracjaMetodKontekstowych(Zrodlo.OneShipment).Tba);
            // AllegroOneShipment also resolves to the MojaPaczka FedEx record.
            Assert.Equal(MetodaEksportuEnum.FedEx, konfiguracja.GetKonfiguracjeDlaModulu(Zrodlo.AllegroOneShipment, MetodaEksportuEnum.FedEx).Metoda);
            // No records are stored for Allegro in this configuration, so the list is empty.
            Assert.Empty(konfiguracja.GetKonfiguracjeDlaModulu(Zrodlo.Allegro));
        }

        [Fact]
        public void Paczkomat_WTrybieZgodnymZNeoOdbiorcaWHistoriiJestPaczkomat()
        {
            var list = new Model.PRZEWOZNIK.PACZKOKMATY.ListPaczkomat
            {
                MetodaEksportu = MetodaEksportuEnum.NEO_LONGONE_KOMPATYBILNY, Paczkomat = "KRA01M", EmailOdbiorcy = "jan@example.com", NumerTelefonuOdbiorcy = "600100200"
            };
            // The country code and name in the history record come from this one-entry dictionary.
            var kraje = new Model.SLOWNIKI.LokalnySlownikKrajow(new List<DorvaTor.ModelSTD.SLOWNIKI.Kraj> { new DorvaTor.ModelSTD.SLOWNIKI.Kraj { Kod = "PL", Nazwa = "Polska" } });

            var wpis = list.GetRekordHistorii(kraje);

            // The locker code becomes the recipient name, the country is filled in from the
            // dictionary, the city is an empty string rather than null, and CzyFirma is false.
            Assert.Equal(("KRA01M", "PL", "Polska", "", "jan@example.com", "600100200", false),
                (wpis.NazwaOdbiorcy, wpis.KodKrajuOdbiorcy, wpis.NazwakrajuOdbiorcy, wpis.MiastoOdbiorcy, wpis.EmailOdbiorcy, wpis.TelefonOdbiorcy, wpis.CzyFirma));
        }

        [Fact]
        public void Ustawienia_BrakPlikuDajeUstawieniaDomyslne()
        {
            var baza = new UstawieniaZPliku(NowyKatalog());

            Assert.False(baza.CzyIstnieje(KonfiguracjaMetod.NAZWA_PLIKU));
            // A missing file yields a default object with an empty Rekordy list, with no exception
            // thrown.
            Assert.Empty(baza.ZPliku<KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU).Rekordy);
        }

        [Fact]
        public void Ustawienia_UszkodzonyPlikZglaszaBladZeSciezka()
        {
            var katalog = NowyKatalog();
            // The XML is cut off after the opening tags, so deserializing it must fail.
            File.WriteAllText(Path.Combine(katalog, KonfiguracjaMetod.NAZWA_PLIKU), "<KonfiguracjaMetod><Rekordy>");

            var wyjatek = Assert.Throws<KomunikatZOpisemException>(() => new UstawieniaZPliku(katalog).ZPliku<KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU));

            // The message must name the full path of the damaged file, and the parse error is kept
            // as InnerException.
            Assert.Contains(Path.Combine(katalog, KonfiguracjaMetod.NAZWA_PLIKU), wyjatek.Message);
            Assert.NotNull(wyjatek.InnerException);
        }

        [Fact]
        public void Serializacja_KlonJestNiezaleznaKopia()
        {
            var oryginal = Konfiguracja();

            var klon = Serializacja.KlonujSerializujac(oryginal);
            // Only the clone is changed; the next lines prove that the records were copied and not
            // shared.
            klon.Rekordy[0].Wlaczona = false;

            Assert.Equal(2, klon.Rekordy.Count);
            Assert.True(oryginal.Rekordy[0].Wlaczona);
        }

        [Fact]
        public void Serializacja_JsonWracaDoTegoSamegoObiektu()
        {
            var rekord = Konfiguracja().Rekordy[0];

            var wynik = Serializacja.DeSerializeObjectFromJsonString<RekordKonfiguracjiMetody>(rekord.SerializeObjectToJsonString());

            Assert.Equal(new object[] { Zrodlo.Allegro, MetodaEksportuEnum.FedEx, true, true }, new object[] { wynik.Modul, wynik.Metoda, wynik.Wlaczona, wynik.WlaczonaWMenuKontekstowym });
            // The extension method is called on a null reference and returns the JSON literal
            // "null".
            Assert.Equal("null", ((RekordKonfiguracjiMetody)null).SerializeObjectToJsonString());
        }

        // ---------- LICENCJA: a demo id typed into the settings turns no licence on ----------

        /// <summary>
        /// Runs the check on the program's settings singleton with no licence key and the given demo id, and restores them afterwards.
        /// </summary>
        static void ZUstawieniami(int idDemo, Action<AdminPrefs> test)
        {
            var a = AdminPrefs.Instance;
            // The five fields are boxed into an array and cast back in finally; IdDemo is unboxed
            // to int, so it must stay an int here.
            var zapis = new object[] { a.KluczLicencyjny, a.KluczLicencyjnyAllegro, a.KluczLicencyjnyS2Sgt, a.IdDemo, a.EmailDemo };
            try
            {
                a.KluczLicencyjny = null;
                a.KluczLicencyjnyAllegro = null;
                a.KluczLicencyjnyS2Sgt = null;
                a.IdDemo = idDemo;
                a.EmailDemo = "demo@firma.pl";
                // UtworzLicencje gets the product name, a version and a fixed date, so the result
                // does not depend on today's date.
                a.UtworzLicencje("DorvaTor", "1.0.0.0", new DateTime(2024, 1, 1));
                // The available features are recomputed from the new licence state before the test
                // body runs.
                a.OdswiezDostepneFunkcjonalnosci();
                test(a);
            }
            finally
            {
                a.KluczLicencyjny = (string)zapis[0];
                a.KluczLicencyjnyAllegro = (string)zapis[1];
                a.KluczLicencyjnyS2Sgt = (string)zapis[2];
                a.IdDemo = (int)zapis[3];
                a.EmailDemo = (string)zapis[4];
            }
        }

        [Fact]
        public void Licencja_IdDemoWpisaneWUstawieniaNieWlaczaLicencji()
        {
            ZUstawieniami(7, a =>
            {
                a.LicencjaDorvaTor.WeryfikujLicencje();
                // Features are refreshed again after verification, so the flags below reflect its
                // result.
                a.OdswiezDostepneFunkcjonalnosci();

                Assert.False(a.LicencjaDorvaTor.CzyAktywna);
                Assert.False(a.LicencjaAllegro.CzyAktywna);
                Assert.False(a.FunkcjeWWersjach.Historia || a.FunkcjeWWersjach.Dpd);
                // Kontroluj throws KomunikatException when the feature flag passed to it is false.
                Assert.Throws<KomunikatException>(() => FunkcjeWWersjachProduktu.Kontroluj(a.FunkcjeWWersjach.Dpd, "DPD"));
                // A demo id alone still gives demo mode in these modules, even though no licence
                // is active.
                Assert.True(a.CzyTrybDemo(Zrodlo.Magazyn));
                Assert.True(a.CzyTrybDemo(Zrodlo.Zlecenie));
            });
        }

        // ---------- PRZEWOZNIK / MODULY: a carrier's accounts read by its export method ----------

        [Fact]
        public void KontaPrzewoznika_UpsExpressCzytaKontaGlsHuZapisanePodKluczemUpsExpress()
        {
            using (var baza = new BazaFirebird())
            {
                var historia = new Historia(baza.Konfiguracja);
                var konta = new DorvaTor.Model.PRZEWOZNIK.GLS_HU.KontaGlsHu();
                konta.Konta.Add(new DorvaTor.Model.PRZEWOZNIK.GLS_HU.KontoGlsHu { Id = Guid.NewGuid().ToString(), Nazwa = "Ekspres" });
                // The accounts are stored as XML under the UPSExpress setting kind, and the call
                // returns true when it writes them.
                Assert.True(historia.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.UPSExpress, DorvaTor.ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(konta)));

                // Asking for UPSEXPRESS must find the account by Id in the list saved under the
                // UPSExpress key.
                var konto = new DorvaTor.Model.PRZEWOZNIK.MODULY.KontaPrzewoznikaService(historia, MetodyEksportu.Instance).PobierzKonto(konta.Konta[0].Id, MetodaEksportuEnum.UPSEXPRESS);

                Assert.Equal("Ekspres", konto.Nazwa);
            }
        }

        [Fact]
        public void Allegro_SposobDostawyZapisujeCzasDo()
        {
            using (var baza = new BazaFirebird())
            {
                var historia = new Historia(baza.Konfiguracja);
                new Model.ALLEGRO.OPERACJE.HistoriaAllegro(historia).ZapiszSposobyDostawy(new List<Model.ALLEGRO.MODEL.SposobDostawyAllegro>
                {
                    new Model.ALLEGRO.MODEL.SposobDostawyAllegro { IdAllegro = 5, Nazwa = "Kurier", IdKraju = 1, CzasDostawyOd = 1, CzasDostawyDo = 3 }
                });

                // CZAS_DO holds CzasDostawyDo; the scalar must come back as a boxed int for the
                // comparison with 3 to hold.
                Assert.Equal(3, historia.Baza.UruchomQueryProste("SELECT CZAS_DO FROM ALLEGRO_SPOSOB_DOSTAWY"));
            }
        }

        [Fact]
        public void Magazyn_NumerListyPo2024RosnieOdJednego()
        {
            using (var baza = new BazaFirebird())
            {
                var magazyn = new Model.MAGAZYN.HistoriaMagazyn(new Historia(baza.Konfiguracja));

                // Array elements are evaluated left to right, so two calls for the same year
                // return 1 and then 2: each call takes the next number.
                Assert.Equal(new[] { 1, 2 }, new[] { magazyn.GetNumerListy(2025), magazyn.GetNumerListy(2025) });
            }
        }

        // ---------- PRZEWOZNIK: a carrier list is validated before it is sent ----------

        static ListDPD ListDpd()
        {
            // The lengths and sides are chosen for the limits below: company name 9 characters,
            // surname 8, address 9, and a parcel of 20 × 40 × 30.
            return new ListDPD
            {
                OdbiorcaNazwaFirmy = "Firma ABC",
                OdbiorcaNazwisko = "Kowalski",
                OdbiorcaAdres = "Dluga 1/2",
                Podpaczki = new List<PodpaczkaDPD> { new PodpaczkaDPD { Waga = 2m, Dlugosc = 20, Szerokosc = 40, Wysokosc = 30 } }
            };
        }

        static MapowanieWalidacji Regula(RegulaWalidacji regula, decimal limit, MetodaEksportuEnum metoda = MetodaEksportuEnum.DPD)
        {
            // Parametr1 carries the rule's limit; the method defaults to DPD.
            return new MapowanieWalidacji { Metoda = metoda, Regula = regula, Parametr1 = limit };
        }

        [Theory]
        [InlineData(RegulaWalidacji.NazwaFirmyOdbiorcyMaksymalnaDlugosc, 9, 8)]
        [InlineData(RegulaWalidacji.NazwiskoOdbiorcyMaksymalnaDlugosc, 8, 7)]
        [InlineData(RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc, 9, 8)]
        [InlineData(RegulaWalidacji.NajdluzszyBokPaczkiMniejszyNiz, 41, 40)]
        [InlineData(RegulaWalidacji.SumaWymiarowPaczkiMniejszaNiz, 91, 90)]
        [InlineData(RegulaWalidacji.DrugiNajdluzszyBokPaczkiMniejszyNiz, 31, 30)]
        [InlineData(RegulaWalidacji.NajdluzszyBokPaczki2Szerokosc2WysokoscMniejszeNiz, 141, 140)]
        public void Walidacja_Dpd_RegulaPrzechodziNaGranicyIZglaszaPrzekroczenie(RegulaWalidacji regula, int przechodzi, int przekroczony)
        {
            // Passing at the limit shows the length rules allow length ≤ limit, while the size
            // rules need value < limit. For example the sum 20+40+30 = 90 passes at 91 and fails
            // at 90, and 40 + 2×20 + 2×30 = 140 passes at 141.
            Assert.Empty(new WalidacjaDpd(new List<MapowanieWalidacji> { Regula(regula, przechodzi) }).Waliduj(ListDpd()));

            var blad = Assert.Single(new WalidacjaDpd(new List<MapowanieWalidacji> { Regula(regula, przekroczony) }).Waliduj(ListDpd()));
            // The error text must contain the limit that was exceeded.
            Assert.Contains(przekroczony.ToString(), blad);
        }

        [Fact]
        public void Walidacja_Gls_TylkoRegulyMetodyListu()
        {
            var list = new ListGls { MetodaEksportu = MetodaEksportuEnum.Gls };
            list.AdresOdbiorcy.Nazwa1 = "Firma ABC";
            list.AdresOdbiorcy.Ulica = "Dluga 1";
            var reguly = new List<MapowanieWalidacji>
            {
                Regula(RegulaWalidacji.NazwaOdbiorcyMaksymalnaDlugosc, 5, MetodaEksportuEnum.Gls),
                Regula(RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc, 3, MetodaEksportuEnum.GlsCz)
            };

            // Only rules whose Metoda equals the list's method are applied, so the GlsCz street
            // limit of 3 is ignored, although "Dluga 1" has 7 characters.
            var bledy = new WalidacjaGls(reguly).Waliduj(list);

            // "Firma ABC" has 9 characters against the Gls limit of 5, which gives exactly one
            // error quoting both numbers.
            Assert.Equal(new[] { "Nazwa odbiorcy - maksymalna dlugość: długość 9 jest większa niż dopuszczalna 5" }, bledy);
        }

        // ---------- UTILS/Szyfrowanie: stored credentials and key hashes ----------

        [Fact]
        public void Szyfrowanie_OdszyfrujOdwracaSzyfruj()
        {
            // The Polish letters check that non-ASCII text survives encryption.
            const string haslo = "Hasło: zażółć gęślą jaźń 123";

            var pierwszySzyfr = Szyfrowanie.Szyfruj(haslo);
            var drugiSzyfr = Szyfrowanie.Szyfruj(haslo);

            Assert.DoesNotContain("zażółć", pierwszySzyfr);
            // Two encryptions of the same text differ, so the ciphertext is not fixed by the text
            // alone, yet both decrypt back to it.
            Assert.NotEqual(pierwszySzyfr, drugiSzyfr);
            Assert.Equal(haslo, Szyfrowanie.Odszyfruj(pierwszySzyfr));
            Assert.Equal(haslo, Szyfrowanie.Odszyfruj(drugiSzyfr));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void Szyfrowanie_PustyTekstDajePusty(string tekst)
        {
            // Both null and "" map to string.Empty, in both directions.
            Assert.Equal(string.Empty, Szyfrowanie.Szyfruj(tekst));
            Assert.Equal(string.Empty, Szyfrowanie.Odszyfruj(tekst));
        }

        [Theory]
        [InlineData("abc", "900150983cd24fb0d6963f7d28e17f72")]
        [InlineData("zażółć", "884c73f2b5319ab2bbda84aacb14ec68")]
        public void Szyfrowanie_Md5ZTekstuUtf8(string tekst, string skrot)
        {
            // The digest is compared as a lowercase hex string, case-sensitively; the second row
            // uses non-ASCII letters.
            Assert.Equal(skrot, Szyfrowanie.GetMd5Hash(tekst));
        }

        // ---------- HISTORIA: search conditions built as SQL text ----------

        static string[] Wiersze(string sql)
        {
            // Each condition and each OR stands on its own line; lines are trimmed and blank lines
            // dropped, so indentation does not matter.
            return sql.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
        }

        [Fact]
        public void Historia_WarunkiWyszukiwaniaLaczoneOrZPodwojonymApostrofem()
        {
            // The value is upper-cased, its apostrophe is doubled for SQL, and % stays as a LIKE
            // wildcard; the three conditions are joined by OR lines.
            var sql = Historia.GetListeWarunkow("o'brien%", true, false, false, false, false, false, true, false, false);

            Assert.Equal(new[] { "NUMER_LP LIKE 'O''BRIEN%'", "OR", "NUMER_PMS LIKE 'O''BRIEN%'", "OR", "UPPER(ODBIORCA_NAZWA) LIKE 'O''BRIEN%'" }, Wiersze(sql));
        }

        [Theory]
        [InlineData(" ", true, true, 0)]
        [InlineData("ab", false, true, 2)]
        [InlineData("12", false, true, 4)]
        [InlineData("ab", true, false, 7)]
        public void Historia_LiczbaWarunkowZaleznaOdPolIWartosci(string szukana, bool adres, bool kwoty, int liczbaWarunkow)
        {
            // adres is the fifth argument and kwoty fills both the eighth and ninth. A blank value
            // gives 0 conditions. "ab" gives 2 with the amount flags, but "12" gives 4, so a
            // numeric value adds conditions that text skips. The address flag alone gives 7 for
            // "ab".
            var sql = Historia.GetListeWarunkow(szukana, false, false, false, adres, false, false, kwoty, kwoty, false);

            // OR separator lines are excluded, so only conditions are counted.
            Assert.Equal(liczbaWarunkow, Wiersze(sql).Count(x => x != "OR"));
        }

        // ---------- PRZEWOZNIK: carriers' model classes ----------

        [Fact]
        public void PropertyChanged_SubskrypcjaKonczySieIPowiadamia()
        {
            var kontrahent = new Model.PRZEWOZNIK.GLS_CZ.KontrahentGlsCz();
            var podpaczka = new Model.PRZEWOZNIK.INNY_PRZEWOZNIK.PodpaczkaInnegoPrzewoznika();
            var konto = new Model.PRZEWOZNIK.GLS_CZ.KontoGlsCz();
            var zmiany = new List<string>();
            System.ComponentModel.PropertyChangedEventHandler widok = (s, e) => { }, handler = (s, e) => zmiany.Add(e.PropertyName);
            kontrahent.PropertyChanged += widok;
            podpaczka.PropertyChanged += widok;
            // widok is attached first, so the later subscription from another thread joins an
            // existing handler; Wait(5000) returns false if those adds do not finish within five
            // seconds.
            konto.PropertyChanged += widok;

            // A second subscriber joins one already there.
            Assert.True(System.Threading.Tasks.Task.Run(() => { kontrahent.PropertyChanged += handler; podpaczka.PropertyChanged += handler; konto.PropertyChanged += handler; }).Wait(5000));
            kontrahent.Nazwa = "Firma";
            podpaczka.NumerPodpaczki = "1";
            konto.Login = "nowy";

            // Distinct keeps first occurrences in order, so each setter must raise its own
            // property name at least once, in the order set, without fixing how many times.
            Assert.Equal(new[] { "Nazwa", "NumerPodpaczki", "Login" }, zmiany.Distinct());
        }

        [Fact]
        public void Pekaes_WartosciCalkowiteZLiczbyOpakowan()
        {
            var podpaczka = new Model.PRZEWOZNIK.PEKAES.PodpaczkaPekaes { Waga = 12.5m, Objetosc = 0.2m, LiczbaOpakowan = 4, LiczbaOpakowanZwrotnych = 0 };

            podpaczka.PrzeliczWartosciCalkowite();

            // 12.5 × 4 = 50 and 0.2 × 4 = 0.8; there are no returnable packages to add.
            Assert.Equal((50m, 0.8m), (podpaczka.WagaCalkowita, podpaczka.ObjetoscCalkowita));
        }

        [Fact]
        public void Pekaes_PaczkaZapisanaWBazieWracaZTymiSamymiSumami()
        {
            var list = new Model.PRZEWOZNIK.PEKAES.ListPekaes();
            // The totals match the per-package values: 2.5 × 3 = 7.5 and 0.1 × 3 = 0.3.
            list.Podpaczki.Add(new Model.PRZEWOZNIK.PEKAES.PodpaczkaPekaes { NumerPodpaczki = "1", Waga = 2.5m, Objetosc = 0.1m, LiczbaOpakowan = 3, WagaCalkowita = 7.5m, ObjetoscCalkowita = 0.3m });

            using (var baza = new BazaFirebird())
            using (var polaczenie = new FirebirdSql.Data.FirebirdClient.FbConnection(baza.ConnectionString))
            {
                polaczenie.Open();
                // The insert text is built with the invariant culture and an ISO date format, then
                // parsed into separate statements for batch execution.
                var skrypt = new FirebirdSql.Data.Isql.FbScript(list.GetInsertQueryPodpaczki(1, System.Globalization.CultureInfo.InvariantCulture, "yyyy-MM-dd"));
                skrypt.Parse();
                var wykonanie = new FirebirdSql.Data.Isql.FbBatchExecution(polaczenie);
                wykonanie.AppendSqlStatements(skrypt);
                // Execute(true) runs the statements with autocommit, so the following SELECT on
                // the same connection sees the row.
                wykonanie.Execute(true);
                var tabela = new System.Data.DataTable();
                new FirebirdSql.Data.FirebirdClient.FbDataAdapter("SELECT * FROM PEKAES_PACZKA", polaczenie).Fill(tabela);

                // Konwertuj rebuilds the parcel from the stored row, so the stored column values
                // must give back the same count and totals.
                var paczka = Model.PRZEWOZNIK.PEKAES.PodpaczkaPekaes.Konwertuj(tabela.Rows[0]);
                Assert.Equal((3, 7.5m, 0.3m), (paczka.LiczbaOpakowan, paczka.WagaCalkowita, paczka.ObjetoscCalkowita));
            }
        }

        [Fact]
        public void Ups_BezMapowaniaKurierskiegoKazdaOferowanaUslugaPrzechodziWeryfikacje()
        {
            var kurierskie = new List<DorvaTor.ModelSTD.USTAWIENIA.UslugaNaKraj>();
            var accessPoint = new List<DorvaTor.ModelSTD.USTAWIENIA.UslugaNaKraj> { new DorvaTor.ModelSTD.USTAWIENIA.UslugaNaKraj { KodKraju = "PL", KodUslugi = "11" } };

            // No courier mappings are given, only one access-point service for PL.
            var oferowane = Model.PRZEWOZNIK.UPS.KodUslugiUps.WyznaczDozwoloneUsugi(MetodaEksportuEnum.Ups, "PL", kurierskie, accessPoint);

            Assert.NotEmpty(oferowane);
            // Every service offered for PL must also pass Weryfikuj with the same lists, so the
            // two functions must agree.
            Assert.All(oferowane, x => Assert.True(Model.PRZEWOZNIK.UPS.KodUslugiUps.Weryfikuj(MetodaEksportuEnum.Ups, "PL", x.Kod, kurierskie, accessPoint)));
        }

        [Fact]
        public void Poczta_PustaListaItemsNieZatrzymujeKonwersji()
        {
            // Both converters get empty Items arrays, which must not stop the conversion.
            var kurierska = Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY.RekordListuPocztyKonwerter.Konwertuj(new Model.PRZEWOZNIK.POCZTAPOLSKA.UslugaKurierskaType { Items = new object[0] });
            var biznesowa = Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY.RekordListuPocztyKonwerter.DoPrzesylkaBiznesowa(
                new Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType { Items = new object[0] }, new List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka>());

            Assert.Empty(kurierska.Podpaczki);
            // With no items, IdPunktuOdbioru keeps its default of 0.
            Assert.Equal(0, biznesowa.IdPunktuOdbioru);
        }
    }
}

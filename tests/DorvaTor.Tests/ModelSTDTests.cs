/*
 * Tests for the shared model: placeholders filled into a list's texts, packaging chosen through
 * barcodes, warehouse document states worked out from their positions, the logger's line format,
 * and a few utilities. List and Paczki build history records. BazaOpakowan and BazaKodow are
 * in-memory stores behind WyborOpakowanService, and their write methods do nothing.
 * UstawieniaLogowania and OpisWyjatku configure the shared Loger.Instance, so its test filters the
 * log file down to its own lines.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Rules of DorvaTor.ModelSTD (043): list-text placeholders, packaging choice, warehouse document states.
    /// </summary>
    public class ModelSTDTests
    {
        // ---------- HISTORIA/ZASTEPNIKI: placeholders in a list's texts ----------

        static RekordHistorii List(decimal pobranie)
        {
            return new RekordHistorii { NumerListu = "LP123", KwotaPobrania = pobranie };
        }

        static List<PodpaczkaHistorii> Paczki(params string[] numery)
        {
            // Weights grow with the index: 1.5, 2.5, 3.5 kg.
            return numery.Select((n, i) => new PodpaczkaHistorii { Numer = n, Waga = 1.5m + i }).ToList();
        }

        [Fact]
        public void Zastepniki_WypelniaSzablonListuIPaczek()
        {
            // Tokens are written as #$Name$#. The list template gives one line, and the parcel
            // template gives one line per parcel, where ListNumerListu reaches the list's number.
            var ustawienia = new ZastepnikiUstawienia
            {
                SzablonListu = "#$NumerListu$#;#$KwotaPobrania$#;#$CzyPobranie$#;#$LiczbaPaczek$#",
                SzablonPaczki = "#$ListNumerListu$#/#$NumerPaczki$#:#$Waga$#"
            };
            var list = List(12.5m);
            list.LiczbaPaczek = 2;

            var wynik = new ZastepnikiListuService(ustawienia).Przygotuj(list, Paczki("P1", "P2"));

            // The amount prints as 12.5. CzyPobranie is 1 for a positive COD amount. The list line
            // comes before the parcel lines.
            Assert.Equal(new[] { "LP123;12.5;1;2", "LP123/P1:1.5", "LP123/P2:2.5" }, wynik);
        }

        [Fact]
        public void Zastepniki_PomijaPierwszaPaczkeIPustySzablonListu()
        {
            // A template holding only a space gives no line. PominPierwszaPaczke drops P1.
            var ustawienia = new ZastepnikiUstawienia { SzablonListu = " ", SzablonPaczki = "#$NumerPaczki$#", PominPierwszaPaczke = true };

            var wynik = new ZastepnikiListuService(ustawienia).Przygotuj(List(0m), Paczki("P1", "P2", "P3"));

            Assert.Equal(new[] { "P2", "P3" }, wynik);
        }

        [Fact]
        public void Zastepniki_BezPobraniaIBezPaczekDajaZera()
        {
            var ustawienia = new ZastepnikiUstawienia { SzablonListu = "#$CzyPobranie$#|#$PaczkaWaga$#|#$PaczkaTyp$#" };

            // A negative amount gives CzyPobranie 0. With no parcels, PaczkaWaga gives 0 and
            // PaczkaTyp gives an empty text.
            var wynik = new ZastepnikiListuService(ustawienia).Przygotuj(List(-3m), new List<PodpaczkaHistorii>());

            Assert.Equal(new[] { "0|0|" }, wynik);
        }

        [Fact]
        public void Zastepniki_MetodaEksportuDajeNazweMetody()
        {
            var ustawienia = new ZastepnikiUstawienia { SzablonListu = "#$NumerListu$# (#$MetodaEksportu$#)" };
            var list = List(0m);
            list.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;

            var wynik = new ZastepnikiListuService(ustawienia).Przygotuj(list, new List<PodpaczkaHistorii>());

            // The enum value prints as its display name, not as its identifier.
            Assert.Equal(new[] { "LP123 (InPost Paczkomaty)" }, wynik);
        }

        // ---------- OPAKOWANIA: packaging chosen for a parcel ----------

        class BazaOpakowan : IBazaOpakowania
        {
            public List<Opakowanie> Opakowania = new List<Opakowanie>();
            public List<ZbiorOpakowan> Zbiory = new List<ZbiorOpakowan>();
            /// <summary>
            /// Lookups filter the in-memory lists; a definition id with no set returns null.
            /// </summary>
            public ZbiorOpakowan GetZbiorOpakowan(int idDefinicji) => Zbiory.FirstOrDefault(x => x.IdDefinicji == idDefinicji);
            public List<ZbiorOpakowan> GetZbiorOpakowan(List<int> idDefinicji) => Zbiory.Where(x => idDefinicji.Contains(x.IdDefinicji)).ToList();
            public List<Opakowanie> GetOpakowania() => Opakowania;
            public List<Opakowanie> GetOpakowania(List<RodzajOpakowaniaEnum> tylkoRodzaje) => Opakowania.Where(x => tylkoRodzaje.Contains(x.Rodzaj)).ToList();
            public List<Opakowanie> GetOpakowania(List<int> idDefinicji) => Opakowania.Where(x => idDefinicji.Contains(x.IdDefinicji)).ToList();
            public List<Opakowanie> GetOpakowania(List<int> idDefinicji, List<RodzajOpakowaniaEnum> tylkoRodzaje) => GetOpakowania(idDefinicji).Where(x => tylkoRodzaje.Contains(x.Rodzaj)).ToList();
            public void DodajOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika) { }
            public void DodajOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika) { }
            public void EdytujOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika) { }
            public void EdytujOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika) { }
            public void UsunOpakowanie(int idDefinicji, int idUzytkownika) { }
            public List<WartoscSlownikaNazwa> GetSlownikRodzajowOpakowan() => new List<WartoscSlownikaNazwa>();
        }

        class BazaKodow : IBazaKodowKreskowych
        {
            public List<KodKreskowy> Kody = new List<KodKreskowy>();
            /// <summary>
            /// The object kind is ignored; only the object id is matched.
            /// </summary>
            public List<KodKreskowy> PobierzKodyKreskowe(TypObiektuEnum rodzaj, long idObiektu) => Kody.Where(x => x.IdObiektu == idObiektu).ToList();
            public List<KodKreskowy> PobierzKodyKreskowe(List<TypObiektuEnum> rodzaje) => Kody;
            public bool SpradzCzyJestKod(TypObiektuEnum rodzaj, string kod) => Kody.Any(x => x.Kod == kod);
            public void DodajKodKreskowy(List<KodKreskowyZapis> kody, int idUzytkownika) { }
            public void DodajKodKreskowy(KodKreskowyZapis kod, int idUzytkownika) { }
            public void EdytujKodKreskowy(KodKreskowy kod, int idUzytkownika) { }
            public void UsunKodKreskowy(long idKodu, int idUzytkownika) { }
        }

        static Opakowanie Opakowanie(int id, RodzajOpakowaniaEnum rodzaj, decimal bok = 10)
        {
            // Every package is a cube with side bok, so its volume is bok³.
            return new Opakowanie { IdDefinicji = id, Rodzaj = rodzaj, Nazwa = "O" + id, Wymiary = new Wymiary { Dlugosc = bok, Szerokosc = bok, Wysokosc = bok } };
        }

        /// <summary>
        /// Package 3 is collective, and its set lists packages 1 and 2. Code A1 points to package 1
        /// and Z3 to package 3.
        /// </summary>
        static WyborOpakowanService Wybor(out BazaOpakowan baza, out BazaKodow kody)
        {
            baza = new BazaOpakowan();
            kody = new BazaKodow();
            baza.Opakowania.Add(Opakowanie(1, RodzajOpakowaniaEnum.Proste));
            baza.Opakowania.Add(Opakowanie(2, RodzajOpakowaniaEnum.Proste));
            baza.Opakowania.Add(Opakowanie(3, RodzajOpakowaniaEnum.Zbiorcze));
            var zbior = new ZbiorOpakowan { IdDefinicji = 3 };
            zbior.Skladniki.Add(new SkladnikOpakowania { Opakowanie = baza.Opakowania[0] });
            zbior.Skladniki.Add(new SkladnikOpakowania { Opakowanie = baza.Opakowania[1] });
            baza.Zbiory.Add(zbior);
            kody.Kody.Add(new KodKreskowy { Kod = "A1", IdObiektu = 1 });
            kody.Kody.Add(new KodKreskowy { Kod = "Z3", IdObiektu = 3 });
            return new WyborOpakowanService(baza, kody);
        }

        [Fact]
        public void Opakowania_KodZbiorczyDajeSkladnikiAJednostkowyJedno()
        {
            var wybor = Wybor(out _, out _);

            Assert.Equal(new[] { 1 }, wybor.Pobierz("A1").Select(x => x.IdDefinicji));
            // A collective package's code gives the set's components, not the package itself.
            Assert.Equal(new[] { 1, 2 }, wybor.Pobierz("Z3").Select(x => x.IdDefinicji));
        }

        [Fact]
        public void Opakowania_NieznanyKodLubBrakDefinicjiRzucaWyjatek()
        {
            var wybor = Wybor(out _, out var kody);
            // X9 points to an id with no package definition.
            kody.Kody.Add(new KodKreskowy { Kod = "X9", IdObiektu = 99 });

            Assert.Throws<InvalidOperationException>(() => wybor.Pobierz("NIEMA"));
            // Both an unknown code and a code without a definition throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => wybor.Pobierz("X9"));
        }

        [Fact]
        public void Opakowania_NajwiekszePoObjetosci()
        {
            var male = Opakowanie(1, RodzajOpakowaniaEnum.Proste, 10);
            var duze = Opakowanie(2, RodzajOpakowaniaEnum.Proste, 30);

            // 30³ = 27000 beats 10³ = 1000, and the same instance is returned. An empty list gives
            // null.
            Assert.Same(duze, WybierzNajwiekszeOpakowanieService.PoObjetosci(new List<Opakowanie> { male, duze }));
            Assert.Null(WybierzNajwiekszeOpakowanieService.PoObjetosci(new List<Opakowanie>()));
        }

        // ---------- MAGAZYN/STANY: a document's state follows from its positions ----------

        static PozycjaKompletacji Pozycja(string idDokumentu, StanKompletacjiPozycji stan)
        {
            return new PozycjaKompletacji
            {
                Dokument = new DaneZrodla { Id = idDokumentu, Numer = "FS " + idDokumentu, NazwaBazy = "B", Rodzaj = Zrodlo.Nieznane },
                Stan = stan
            };
        }

        [Theory]
        [InlineData(new[] { StanKompletacjiPozycji.Skompletowano, StanKompletacjiPozycji.Rozbieznosc }, "Rozbieznosc")]
        [InlineData(new[] { StanKompletacjiPozycji.Wydano, StanKompletacjiPozycji.Wydano }, "Wydano")]
        [InlineData(new[] { StanKompletacjiPozycji.Skompletowano, StanKompletacjiPozycji.Skompletowano }, "Skompletowano")]
        [InlineData(new[] { StanKompletacjiPozycji.Skompletowano, StanKompletacjiPozycji.BrakTowaru }, "BrakTowaru")]
        [InlineData(new[] { StanKompletacjiPozycji.Skompletowano, StanKompletacjiPozycji.Wydano }, "WTrakcie")]
        [InlineData(new StanKompletacjiPozycji[0], "Brak")]
        public void Stany_DokumentWynikaZPozycji(StanKompletacjiPozycji[] stany, string oczekiwany)
        {
            var dokumenty = new DataTable();
            // No STAN column is created here, so DlaListy must add it before writing the state.
            dokumenty.Columns.Add(KolDokMag.ID);
            dokumenty.Columns.Add(KolDokMag.NUMER);
            dokumenty.Columns.Add(KolDokMag.NAZWA_BAZY);
            dokumenty.Columns.Add(KolDokMag.ZRODLO, typeof(int));
            dokumenty.Rows.Add("7", "FS 7", "B", DBNull.Value);
            var pozycje = stany.Select(s => Pozycja("7", s)).ToList();
            // A position from document 8 in state Rozbieznosc is added to every case. Document 7
            // still ends as Wydano or Brak where expected, so only its own positions count.
            pozycje.Add(Pozycja("8", StanKompletacjiPozycji.Rozbieznosc));

            WyznaczStanDokumentu.DlaListy(dokumenty, pozycje);

            // Any Rozbieznosc wins, then BrakTowaru. A mix of Skompletowano and Wydano gives
            // WTrakcie. A document with no positions gives Brak.
            Assert.Equal(oczekiwany, dokumenty.Rows[0][KolDokMag.STAN]);
        }

        [Theory]
        [InlineData(0, 0, false, StanKompletacjiPozycji.BrakTowaru)]
        [InlineData(5, 1, false, StanKompletacjiPozycji.BrakTowaru)]
        [InlineData(5, 0, true, StanKompletacjiPozycji.BrakTowaru)]
        [InlineData(5, 0, false, StanKompletacjiPozycji.Skompletowano)]
        [InlineData(5, -2, false, StanKompletacjiPozycji.Rozbieznosc)]
        [InlineData(-1, 0, false, StanKompletacjiPozycji.Wydano)]
        public void Stany_PozycjaWynikaZIlosci(int jest, int brak, bool niekompletny, StanKompletacjiPozycji oczekiwany)
        {
            // The parsed position starts as Wydano, yet the result follows only from Jest, Brak
            // and the incomplete flag.
            var pozycja = new PozycjaRozliczeniaDokumentu
            {
                Sparsowana = Pozycja("1", StanKompletacjiPozycji.Wydano),
                Jest = jest,
                Brak = brak,
                CzyZawieraNiekompletnyTowar = niekompletny
            };

            // Jest 0, any positive Brak, or the incomplete flag gives BrakTowaru. A negative Brak
            // gives Rozbieznosc. A negative Jest gives Wydano.
            Assert.Equal(oczekiwany, StanyPozycjiKompletacjiZMagazynu.WyznaczStan(pozycja));
        }

        [Fact]
        public void Stany_ZapisanaPozycjaBrakujacaWSwoimDokumencieToRozbieznosc()
        {
            var zapisana = Pozycja("7", StanKompletacjiPozycji.Skompletowano);
            zapisana.IdPozycji = 5;
            var innegoDokumentu = Pozycja("8", StanKompletacjiPozycji.Brak);
            innegoDokumentu.IdPozycji = 5;
            var pobrane = new List<PozycjaKompletacji> { innegoDokumentu };

            // The saved position 5 belongs to document 7, but the fetched position 5 belongs to
            // document 8. Positions are matched together with their document, so document 7's
            // position counts as missing.
            var rozbieznosci = ZarzadzaniePozycjami.SprawdzRozbieznosci(pobrane, new List<PozycjaKompletacji> { zapisana }, true);

            Assert.Equal(5L, Assert.Single(rozbieznosci).IdPozycji);
            // The missing position is added to pobrane with state Rozbieznosc, as well as being
            // returned.
            Assert.Contains(pobrane, x => x.Dokument.Id == "7" && x.Stan == StanKompletacjiPozycji.Rozbieznosc);
        }

        // ---------- LOGER: entries written as lines the log viewer reads ----------

        class UstawieniaLogowania : IBazaUstawienPlikowych
        {
            public bool CzyIstnieje(string nazwaPlikuUstawien) => true;
            /// <summary>
            /// Whatever T is asked for, a config with minimum level WAZNA_INFORMACJA comes back, so
            /// only that settings type can be read.
            /// </summary>
            public T ZPliku<T>(string nazwaPliku) where T : new() => (T)(object)new KonfiguracjaLogowania { MinimalnyTyp = TypLogu.WAZNA_INFORMACJA };
            public void DoPliku(IUstawienieZapisywalneDoPliku ustawienia) { }
        }

        class OpisWyjatku : IOdczytywanieWyjatkuService
        {
            public string GetWiadomosci(Exception ex) => ex.Message;
            /// <summary>
            /// The error text is the exception's type name followed by its message.
            /// </summary>
            public string GetInformacje(Exception wyjatek) => wyjatek.GetType().Name + ": " + wyjatek.Message;
            public bool IsUserAdministrator() => false;
        }

        [Fact]
        public void Loger_ZapisujeWierszeOdPoziomuMinimalnego()
        {
            // A unique directory per run leaves exactly one log file to read.
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-log-" + Guid.NewGuid().ToString("N"));
            Loger.Instance.OdsiezKonfiguracje(new UstawieniaLogowania(), katalog, new OpisWyjatku());

            // Information is below the minimum level and must not appear.
            Loger.Instance.ZalogujInformacje("pominieta");
            Loger.Instance.ZalogujBlad("blad\npolecenia");
            Loger.Instance.ZalogujWaznaInformacje("wazna");

            // Other tests running at the same time may log through the same logger: keep this class's lines.
            var wiersze = File.ReadAllLines(Directory.GetFiles(katalog).Single()).Where(w => w.Contains(" ModelSTDTests: ")).ToArray();
            Assert.Equal(2, wiersze.Length);
            // The newline in the message becomes " | ". Errors are tagged E/ and important
            // information W/, each followed by the class name.
            Assert.Matches(new Regex(@"^\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} E/ ModelSTDTests: blad \| polecenia$"), wiersze[0]);
            Assert.Matches(new Regex(@"^\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} W/ ModelSTDTests: wazna$"), wiersze[1]);
            // CzyInformacja is false because the minimum level lies above plain information.
            Assert.False(Loger.Instance.CzyInformacja);
        }

        // ---------- UTILS / PRZEWOZNIK: next working day, parcel limits ----------

        [Fact]
        public void NastepnyDzienRoboczy_PomijaNowyRokIWeekendPrzyPodanejGodzinie()
        {
            // 1 January 2027 is a Friday, then a weekend.
            Assert.Equal(new DateTime(2027, 1, 4, 10, 0, 0), DorvaTor.ModelSTD.UTILS.DateTimeUtilsStd.NastepnyDzienRoboczy(new DateTime(2026, 12, 31, 10, 0, 0)));
        }

        [Fact]
        public void SlownikOpakowanRabenDomyslny_PaletaModulowaIMaksZnajdowanePoSwoichKodach()
        {
            var slownik = new SlownikOpakowanRaben { Pozycje = SlownikOpakowanRabenFactory.GetDomyslneWartosci() };

            Assert.Equal("modular pallet", slownik.ZnajdzLubNull("pm").Opis);
            // The default Raben entry "mm" has length 120 and 1.44 pallet places.
            Assert.Equal((120m, 1.44m), (slownik.ZnajdzLubNull("mm").Dlugosc, slownik.ZnajdzLubNull("mm").MiejscPaletowych));
        }

        [Fact]
        public void MaksymalneParametryPaczki_NieustawionyWymiarNieOgranicza()
        {
            // A zero limit means that dimension is not checked, so the parcel fits on the other
            // two limits.
            var limity = new DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.MaksymalneParametryPaczki { Dlugosc = 0, Szerokosc = 40, Wysokosc = 60 };

            Assert.True(new DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.MaksymalneParametryPaczkiService(limity).CzySieMiesci(1, 30, 20, 10));
        }

        [Fact]
        public void KlonujSerializujac_ObiektPodanyJakoObjectZostajeSwojegoTypu()
        {
            // the settings dialogs clone the settings they edit as object and cast the saved copy back
            object ustawienia = new DorvaTor.ModelSTD.WYDANIA.UstawieniaWydaniaNaOperatora { IdGrupyUprawnien = 7 };

            // The result has the object's runtime type, not object, and it is a separate instance
            // with the same values.
            var kopia = Assert.IsType<DorvaTor.ModelSTD.WYDANIA.UstawieniaWydaniaNaOperatora>(DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(ustawienia));

            Assert.Equal(7, kopia.IdGrupyUprawnien);
            Assert.NotSame(ustawienia, kopia);
        }
    }
}

/*
 * Exercises the SubiektNexo model through xUnit facts that each build their own temporary folders,
 * in-memory database or data tables and then check what the code under test leaves behind. The
 * copying facts fill a source and a target folder made by NowyKatalog, run
 * KopiowanieBibliotekSubiektNexo.Kopiuj and read the target back, and finally blocks delete both
 * folders. The Sfera facts share BazaZZamowieniem, which seeds one order with Id 10 and an
 * operator whose login matches the configured Sfera user, and then drive SferaNexoService against
 * that database. The remaining facts check the kit decomposition arithmetic, the mapping between
 * document symbols and custom-field tables, and that saving connection settings keeps passwords
 * readable in memory and on reload.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.WYJATKI;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Rules of DorvaTor.Model.SubiektNexo (041): copying the accounting system's libraries (the job of
    /// DorvaTor.Kopiowanie) and the tables of documents' custom fields; and the jobs of 042's
    /// SferaNexoService on the Sfera stand-in.
    /// </summary>
    public class ModelSubiektNexoTests
    {
        // ---------- KOPIOWANIE: libraries copied into the program folder ----------

        static string NowyKatalog()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each call its own folder; the
            // caller must delete it.
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator_nexo_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            return katalog;
        }

        [Fact]
        public void Kopiuj_CopiesFilesAndFolders_SkippingFixedAndListedExclusions()
        {
            // Separate source and target folders let the test tell copied files apart from files
            // that were already at the target.
            var zrodlo = NowyKatalog();
            var cel = NowyKatalog();
            try
            {
                Directory.CreateDirectory(Path.Combine(zrodlo, "Pod"));
                // A.dll exists in both folders with different contents, so reading "nowy" back at
                // the target proves that an existing file is overwritten rather than kept.
                File.WriteAllText(Path.Combine(zrodlo, "A.dll"), "nowy");
                File.WriteAllText(Path.Combine(zrodlo, "Pod", "B.dll"), "b");
                // This name is not in ListaWykluczen, so its absence at the target shows the
                // copier keeps a built-in exclusion beside the configurable list.
                File.WriteAllText(Path.Combine(zrodlo, "Newtonsoft.Json.dll"), "nexo");
                File.WriteAllText(Path.Combine(zrodlo, "Pominiety.dll"), "p");
                File.WriteAllText(Path.Combine(cel, "A.dll"), "stary");

                // ListaWykluczen is set in the initializer, before Kopiuj runs, so the list is in
                // place when copying starts.
                var kopiowanie = new KopiowanieBibliotekSubiektNexo(cel) { ListaWykluczen = new List<string> { "Pominiety.dll" } };
                kopiowanie.Kopiuj(zrodlo);

                Assert.Equal("nowy", File.ReadAllText(Path.Combine(cel, "A.dll")));
                // The file from the subfolder arrives at the same relative path, so the copy
                // recurses and recreates the folder structure.
                Assert.Equal("b", File.ReadAllText(Path.Combine(cel, "Pod", "B.dll")));
                Assert.False(File.Exists(Path.Combine(cel, "Newtonsoft.Json.dll")));
                Assert.False(File.Exists(Path.Combine(cel, "Pominiety.dll")));
            }
            finally
            {
                // The recursive deletes sit in finally, so both folders are removed even when an
                // assertion fails.
                Directory.Delete(zrodlo, true);
                Directory.Delete(cel, true);
            }
        }

        [Fact]
        public void Kopiuj_MissingSource_ThrowsWithManualSteps()
        {
            var cel = NowyKatalog();
            try
            {
                var kopiowanie = new KopiowanieBibliotekSubiektNexo(cel);
                // The source is a path that was never created, which is the case that must raise
                // KomunikatZOpisemException.
                var ex = Assert.Throws<KomunikatZOpisemException>(() => kopiowanie.Kopiuj(Path.Combine(cel, "brak")));
                // KrokiPomocy holds the manual steps offered with the message; adding or removing
                // a step changes this expected count.
                Assert.Equal(3, ex.KrokiPomocy.Count);
            }
            finally
            {
                Directory.Delete(cel, true);
            }
        }

        // ---------- SFERA (042): SferaNexoService on the Sfera stand-in's in-memory database ----------

        static KonfiguracjaPolaczeniaDoSubiektNexo BazaZZamowieniem(out BazaNexo baza)
        {
            // A random database name keeps each test's database apart, and the Sfera user's login
            // and password must match the operator added below for the service to log in.
            var konfiguracja = new KonfiguracjaPolaczeniaDoSubiektNexo { Serwer = @"127.0.0.1\NEXO", BazaDanych = "Nexo_" + Guid.NewGuid().ToString("N"), AutoryzacjaWindows = true,
                UzytkownikSfery = new UzytkownikSferyNexo { Login = "Szef", Haslo = "tajne" } };
            // The database is created under the same server and database names as the
            // configuration, which is how SferaNexoService later reaches it.
            baza = BazaNexo.Utworz(konfiguracja.Serwer, konfiguracja.BazaDanych);
            // Operatorzy maps a login to its password; this entry must equal UzytkownikSfery.
            baza.Operatorzy["Szef"] = "tajne";
            // The subject whose user login is "Szef" is the one later expected as WystawilaOsoba
            // on the issued receipt.
            baza.Podmioty.Add(new Podmiot { Osoba = new Osoba { Uzytkownik = new Uzytkownik { Login = "Szef" } } });
            var szt = new JednostkaMiaryAsortymentu { JednostkaMiary = new JednostkaMiary { Symbol = "szt." } };
            var kubek = new Asortyment { Id = 7, Symbol = "KUBEK", JednostkaSprzedazy = szt };
            // The order RealizujZamowienie(10, ...) looks up by Id; its realising document type is
            // PA, and its single position of 2 pieces and its payment of kind 2 for 49.90 must be
            // carried over to the receipt.
            baza.Dokumenty.Add(new Dokument
            {
                Id = 10, Symbol = "ZK", NumerWewnetrzny = new NumerDokumentu { PelnaSygnatura = "ZK 3/2024" }, Magazyn = new Magazyn { Id = 1, Symbol = "MAG" },
                KonfiguracjaRealizujacego = new KonfiguracjaDokumentu { TypDokumentu = (int)TypDokumentu.PA },
                Pozycje = new List<PozycjaDokumentu> { new PozycjaDokumentu { AsortymentAktualny = kubek, Ilosc = 2, IloscWJednostceBazowej = 2, JednostkaMiaryAs = szt } },
                PlatnosciDokumentow = new List<PlatnoscDokumentu> { new PlatnoscDokumentu { RodzajPlatnosci = 2, KwotaDokumentu = 49.90m } }
            });
            return konfiguracja;
        }

        [Fact]
        public void RealizujZamowienie_IssuesTheReceiptWithTheOrdersPositionsAndPayments()
        {
            var konfiguracja = BazaZZamowieniem(out var baza);

            // The false argument, as the next test shows, leaves no open Sfera handle once the
            // call returns.
            var wynik = new SferaNexoService(konfiguracja, konfiguracja.UzytkownikSfery).RealizujZamowienie(10, false);

            // The receipt is the first PA in this database, so its number is "PA 1/" plus the
            // current year, and its warehouse is 1, the Id of the order's Magazyn.
            Assert.Equal((SymbolDokumentu.PA, "PA 1/" + DateTime.Today.Year, 1), (wynik.Symbol, wynik.Numer, wynik.IdMagazynu));
            // The receipt is found by the Id in wynik, in the same Dokumenty list that holds the
            // order.
            var paragon = baza.Dokumenty.Single(d => d.Id == wynik.Id);
            Assert.Equal(2m, paragon.Pozycje.Single(p => p.AsortymentAktualny.Symbol == "KUBEK").Ilosc);
            Assert.Equal(49.90m, paragon.PlatnosciDokumentow.Single(p => p.RodzajPlatnosci == 2).KwotaDokumentu);
            Assert.Equal("Szef", paragon.WystawilaOsoba.Uzytkownik.Login);
        }

        [Fact]
        public void RealizujZamowienieAndZmienFlage_WithoutAKeptHandle_CloseTheHandle()
        {
            var konfiguracja = BazaZZamowieniem(out _);
            var sfera = new SferaNexoService(konfiguracja, konfiguracja.UzytkownikSfery);

            sfera.RealizujZamowienie(10, false);
            // CzyJestSfera reports whether the service still holds a Sfera handle; false means
            // RealizujZamowienie closed the one it opened.
            Assert.False(sfera.CzyJestSfera());
            // ZmienFlage on the same order must return true and, like RealizujZamowienie, close
            // its handle afterwards.
            Assert.True(sfera.ZmienFlage(10, new DorvaTor.Model.SubiektNexo.FLAGI.FlagaSubiektNexo { Id = 3 }));
            Assert.False(sfera.CzyJestSfera());
        }

        [Fact]
        public void EksportujDoPdf_WritesTheDocumentsNumberAndPositions()
        {
            var konfiguracja = BazaZZamowieniem(out _);
            var katalog = NowyKatalog();
            try
            {
                // The file name is passed without an extension and the PDF is written as
                // zamowienie.pdf in katalog.
                new SferaNexoService(konfiguracja, konfiguracja.UzytkownikSfery).EksportujDoPdf(10, katalog, "zamowienie");

                var pdf = File.ReadAllText(Path.Combine(katalog, "zamowienie.pdf"));
                // The PDF is read as text: it must begin with the 1.4 header, and the values below
                // are matched as literal strings in parentheses.
                Assert.StartsWith("%PDF-1.4", pdf);
                Assert.Contains("(ZK 3/2024)", pdf);
                Assert.Contains("(Wzorzec: DrukZamowieniaOdKlienta)", pdf);
                // A position line holds the ordinal, the product symbol, the quantity and the unit
                // symbol taken from JednostkaSprzedazy, with three spaces after the symbol.
                Assert.Contains("(1. KUBEK   2 szt.)", pdf);
            }
            finally
            {
                Directory.Delete(katalog, true);
            }
        }

        // ---------- MAGAZYN: a kit line split into its components ----------

        [Fact]
        public void Dekompletacja_BrakKompletuPrzeliczonyNaIloscSkladnika()
        {
            // Every column is typed object, so the values written keep their decimal type and the
            // decimal comparisons below can match.
            var pozycje = new System.Data.DataTable();
            foreach (var kolumna in new[] { "ID", "ID_POZYCJI", "DOK_ID", "DOK_NUMER", "DOK_ZRODLO", "DOK_NAZWA_BAZY", "ID_TOWARU", "ID_MIARY", "ILOSC", "ILOSC_PODST", "NAZWA", "SYMBOL",
                "JM", "JM_PODS", "SKL_PRZEL", "ILOSC_POR", "JM_POR", "ILOSC_BRAKUJACA", "ID_OPERATORA", "OPERATOR", "STAN", "UWAGI_STAN" })
            {
                pozycje.Columns.Add(kolumna, typeof(object));
            }
            // 2 boxes of 2 pieces each, one box missing.
            var komplet = pozycje.NewRow();
            komplet["ILOSC"] = 2m;
            komplet["ILOSC_PODST"] = 4m;
            komplet["ILOSC_BRAKUJACA"] = 1m;
            var miary = new System.Data.DataTable();
            miary.Columns.Add("ID_TOWARU");
            miary.Columns.Add("JM");
            // Each row of miary gives a product, a unit and the CZY_JM_MAG flag; here product 9
            // has "szt." marked "T".
            miary.Columns.Add(DorvaTor.Model.SubiektNexo.MAGAZYN.KolPozMagNexo.CZY_JM_MAG);
            miary.Rows.Add("9", "szt.", "T");
            // Clone copies the schema without rows, so the output table starts empty and receives
            // only the component rows.
            var zdekompletowane = pozycje.Clone();

            // The component has Id 9, so it matches the row in miary, and 3 pieces go into each
            // kit unit; the unit converter list is left empty.
            new DorvaTor.Model.SubiektNexo.MAGAZYN.DekompletacjaPozycjiNexo().RozbijNaSkladniki(komplet,
                new List<DorvaTor.Model.SubiektNexo.TOWARY.SkladnikSubiektNexo> { new DorvaTor.Model.SubiektNexo.TOWARY.SkladnikSubiektNexo { SkladnikId = 9, Ilosc = 3m, SkladnikJm = "szt." } },
                zdekompletowane, miary.Rows.Cast<System.Data.DataRow>().ToList(), new List<DorvaTor.Model.SubiektNexo.TOWARY.PrzelicznikMiarySubiektNexo>());

            var skladnik = Assert.Single(zdekompletowane.Rows.Cast<System.Data.DataRow>());
            // 12 = ILOSC_PODST 4 × 3 pieces of the component per unit, whereas ILOSC 2 × 3 would
            // give only 6.
            Assert.Equal(12m, skladnik["ILOSC"]);
            // 6 = 1 missing box × (4 / 2 = 2 base units per box) × 3: the missing quantity is
            // moved to base units before it is multiplied by the component quantity.
            Assert.Equal(6m, skladnik["ILOSC_BRAKUJACA"]);
        }

        // ---------- POLA: tables of documents' custom fields ----------

        [Fact]
        public void TabeleZPolamiWlasnymi_SalesSymbolsShareOneTable()
        {
            var tabele = new TabeleZPolamiWlasnymiDokumentow();

            // The four sales symbols share one table, and Assert.Equal on lists also checks the
            // order in which GetSymbole returns them.
            Assert.Equal(new List<SymbolDokumentu> { SymbolDokumentu.FS, SymbolDokumentu.FL, SymbolDokumentu.PA, SymbolDokumentu.PI },
                tabele.GetSymbole("ModelDanychContainer.Dokumenty_PolaWlasneDokumentDS_Adv2"));
            // WV has no table of its own and maps to the WZ table.
            Assert.Equal(TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv2, tabele.GetNazwaTabeli(SymbolDokumentu.WV));
        }

        [Fact]
        public void TabeleZPolamiWlasnymi_OnlyMappedTablesAreDocumentTables()
        {
            var tabele = new TabeleZPolamiWlasnymiDokumentow();

            // GetPoNazwieZBazy takes the full name as it appears in the database, with the
            // ModelDanychContainer prefix.
            Assert.True(tabele.CzyTabelaDokumentu(tabele.GetPoNazwieZBazy("ModelDanychContainer.Dokumenty_PolaWlasneDokumentRW_Adv2")));
            // The assortment custom-field table can be looked up but is not a document table.
            Assert.False(tabele.CzyTabelaDokumentu(tabele.GetPoNazwieZBazy("ModelDanychContainer.Asortymenty_PolaWlasne")));
            // GetTypObiektu returns the Polish display label of the table.
            Assert.Equal("Zamówienia klienta", tabele.GetTypObiektu(TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentZK_Adv2));
        }

        // ---------- USTAWIENIA: the connection settings' file ----------

        [Fact]
        public void KonfiguracjaPolaczenia_AfterSaving_KeepsPlainPasswords()
        {
            // The settings file lives at a fixed path in the user's documents folder, so its
            // existing bytes are saved first and restored afterwards.
            string plik = Path.Combine(DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.TylkoMojeDokumentyUzytkownika), "subiekt_nexo_Konfiguracja_polaczenia.xml");
            // Null marks that there was no file before, which makes finally delete the one the
            // test creates.
            byte[] dawny = File.Exists(plik) ? File.ReadAllBytes(plik) : null;
            try
            {
                var konfiguracja = new KonfiguracjaPolaczeniaDoSubiektNexo { Serwer = "sql", BazaDanych = "nexo", Uzytkownik = "sa", Haslo = "Tajne1",
                    UzytkownikSfery = new UzytkownikSferyNexo { Login = "Szef", Haslo = "Sfera1" } };
                konfiguracja.Zapisz();
                Assert.Equal(("Tajne1", "Sfera1"), (konfiguracja.Haslo, konfiguracja.UzytkownikSfery.Haslo));
                // A second save after the in-memory check confirms that Zapisz leaves the property
                // values readable and that saving again does not change what is stored.
                konfiguracja.Zapisz();
                // Odczytaj reads back from the same fixed file that Zapisz wrote.
                var odczytana = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
                Assert.Equal(("Tajne1", "Sfera1"), (odczytana.Haslo, odczytana.UzytkownikSfery.Haslo));
            }
            finally
            {
                if (dawny != null) File.WriteAllBytes(plik, dawny); else File.Delete(plik);
            }
        }
    }
}

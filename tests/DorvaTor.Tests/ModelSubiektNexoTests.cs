using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Rules of DorvaTor.Model.SubiektNexo (041): copying the accounting system's libraries (the job of
    /// DorvaTor.Kopiowanie) and the tables of documents' custom fields.
    /// </summary>
    public class ModelSubiektNexoTests
    {
        // ---------- KOPIOWANIE: libraries copied into the program folder ----------

        static string NowyKatalog()
        {
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator_nexo_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            return katalog;
        }

        [Fact]
        public void Kopiuj_CopiesFilesAndFolders_SkippingFixedAndListedExclusions()
        {
            var zrodlo = NowyKatalog();
            var cel = NowyKatalog();
            try
            {
                Directory.CreateDirectory(Path.Combine(zrodlo, "Pod"));
                File.WriteAllText(Path.Combine(zrodlo, "A.dll"), "nowy");
                File.WriteAllText(Path.Combine(zrodlo, "Pod", "B.dll"), "b");
                File.WriteAllText(Path.Combine(zrodlo, "Newtonsoft.Json.dll"), "nexo");
                File.WriteAllText(Path.Combine(zrodlo, "Pominiety.dll"), "p");
                File.WriteAllText(Path.Combine(cel, "A.dll"), "stary");

                var kopiowanie = new KopiowanieBibliotekSubiektNexo(cel) { ListaWykluczen = new List<string> { "Pominiety.dll" } };
                kopiowanie.Kopiuj(zrodlo);

                Assert.Equal("nowy", File.ReadAllText(Path.Combine(cel, "A.dll")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(cel, "Pod", "B.dll")));
                Assert.False(File.Exists(Path.Combine(cel, "Newtonsoft.Json.dll")));
                Assert.False(File.Exists(Path.Combine(cel, "Pominiety.dll")));
            }
            finally
            {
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
                var ex = Assert.Throws<KomunikatZOpisemException>(() => kopiowanie.Kopiuj(Path.Combine(cel, "brak")));
                Assert.Equal(3, ex.KrokiPomocy.Count);
            }
            finally
            {
                Directory.Delete(cel, true);
            }
        }

        // ---------- POLA: tables of documents' custom fields ----------

        [Fact]
        public void TabeleZPolamiWlasnymi_SalesSymbolsShareOneTable()
        {
            var tabele = new TabeleZPolamiWlasnymiDokumentow();

            Assert.Equal(new List<SymbolDokumentu> { SymbolDokumentu.FS, SymbolDokumentu.FL, SymbolDokumentu.PA, SymbolDokumentu.PI },
                tabele.GetSymbole("ModelDanychContainer.Dokumenty_PolaWlasneDokumentDS_Adv2"));
            Assert.Equal(TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv2, tabele.GetNazwaTabeli(SymbolDokumentu.WV));
        }

        [Fact]
        public void TabeleZPolamiWlasnymi_OnlyMappedTablesAreDocumentTables()
        {
            var tabele = new TabeleZPolamiWlasnymiDokumentow();

            Assert.True(tabele.CzyTabelaDokumentu(tabele.GetPoNazwieZBazy("ModelDanychContainer.Dokumenty_PolaWlasneDokumentRW_Adv2")));
            Assert.False(tabele.CzyTabelaDokumentu(tabele.GetPoNazwieZBazy("ModelDanychContainer.Asortymenty_PolaWlasne")));
            Assert.Equal("Zamówienia klienta", tabele.GetTypObiektu(TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentZK_Adv2));
        }
    }
}

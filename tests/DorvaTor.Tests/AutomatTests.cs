using DorvaTor.Automat;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.MODEL.OPERACJE;
using DorvaTor.Model.Baza;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// AutoTask (031) run from its command line: ObslugaWywolania reads the task groups saved under the program's
    /// settings (AutomatGrupyZadan, saved as its window saves them), finds the group by the GUID passed and logs each
    /// task's result to AUTOMAT_LOG of the program's database. The licence check that comes before it sits in the WPF
    /// App, so it cannot run here; no task runs that the licence would guard: the group's task has no settings, so the
    /// factory refuses it and only its failure is logged.
    /// </summary>
    public class AutomatTests : IDisposable
    {
        readonly BazaFirebird _baza = new BazaFirebird();

        public void Dispose()
        {
            _baza.Dispose();
        }

        ObslugaWywolania ZapiszGrupeIObsluge(Historia historia, DefinicjaGrupyZadan grupa)
        {
            var definicje = new DefinicjeGrup { Grupy = new List<DefinicjaGrupyZadan> { grupa } };
            Assert.True(historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.AutomatGrupyZadan, SerializacjaXml.SerializeObjectToString(definicje)));
            return new ObslugaWywolania(new UstawieniaZPliku(System.IO.Path.GetTempPath()), historia, new BazaDanychPP(historia.Baza.ConnectionString));
        }

        [Fact]
        public void GrupaZParametru_ZapisujeWynikZadaniaWLogu()
        {
            var historia = new Historia(_baza.Konfiguracja);
            var zadanie = new DefinicjaZadania(DorvaTor.Automat.MODEL.ENUMS.RodzajZadania.CzyszczenieBazy);
            var grupa = new DefinicjaGrupyZadan { Nazwa = "Nocna", Guid = Guid.NewGuid().ToString("N") };
            grupa.Zadania.Add(zadanie);
            var obsluga = ZapiszGrupeIObsluge(historia, grupa);

            obsluga.UruchomZparametrow(new[] { grupa.Guid });

            var log = new HistoriaAutomat(_baza.ConnectionString).PobierzDlaGrupy(grupa.Guid);
            var wpis = Assert.Single(log);
            Assert.Equal("Nocna", wpis.NazwaGrupy);
            Assert.Equal(zadanie.GuidZadania, wpis.GuidZadania);
            Assert.Equal(DorvaTor.Automat.MODEL.ENUMS.RodzajZadania.CzyszczenieBazy, wpis.RodzajZadania);
            Assert.False(wpis.CzySukces);
            Assert.Contains("ustawienia", wpis.Wiadomosc);
        }

        /// <summary>
        /// The condition on which App refuses a command-line run ('Brak odpowiedniej licencji', exit before
        /// ObslugaWywolania): after the licences AutoTask sets up at its start, with no AutoTask key there is no AutoTask.
        /// </summary>
        [Fact]
        public void BezKluczaAutoTask_WywolanieZParametrowOdmowione()
        {
            var a = AdminPrefs.Instance;
            var klucz = a.KluczLicencyjnyAutoTask;
            try
            {
                a.KluczLicencyjnyAutoTask = null;
                a.UtworzLicencje("PP AutoTask", "1.0.0.0", new DateTime(2024, 1, 1));
                a.OdswiezDostepneFunkcjonalnosci();

                Assert.False(a.FunkcjeWWersjach.AutoTask);
            }
            finally
            {
                a.KluczLicencyjnyAutoTask = klucz;
            }
        }

        [Fact]
        public void NieznanyGuidGrupy_NieUruchamiaNicINicNieLoguje()
        {
            var historia = new Historia(_baza.Konfiguracja);
            var grupa = new DefinicjaGrupyZadan { Nazwa = "Nocna", Guid = Guid.NewGuid().ToString("N") };
            grupa.Zadania.Add(new DefinicjaZadania(DorvaTor.Automat.MODEL.ENUMS.RodzajZadania.CzyszczenieBazy));
            var obsluga = ZapiszGrupeIObsluge(historia, grupa);

            var blad = Assert.Throws<InvalidOperationException>(() => obsluga.UruchomZparametrow(new[] { grupa.Guid.ToUpperInvariant() }));

            Assert.Equal("Nie znaleziono definicji grupy zadań o guid: " + grupa.Guid.ToUpperInvariant(), blad.Message);
            Assert.Empty(new HistoriaAutomat(_baza.ConnectionString).PobierzDlaGrupy(grupa.Guid));
            Assert.Empty(new HistoriaAutomat(_baza.ConnectionString).PobierzDlaGrupy(grupa.Guid.ToUpperInvariant()));
        }

        // The purge with its shipment-details option off leaves the carriers' list details of old shipments in place.
        [Fact]
        public void CzyszczenieBazyBezSzczegolowListow_NieUsuwaDanychPrzewoznikow()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                db.List.Add(new List { Id = 5, Aktywny = "1", DataEksportu = teraz.AddDays(-40), DataImportu = teraz, DataZamkniecia = DateTime.MinValue });
                db.GlsList.Add(new GlsList { Id = 1, NumerLp = "GLS-1" });
                db.SaveChanges();
            }
            var ustawienia = new CzyszczenieBazyUstawienia { LiczbaDni = 30, SzczegolyListu = false };

            var wynik = new CzyszczenieBazy(new BazaDanychPP(_baza.ConnectionString), ustawienia).Wykonaj("nocna");

            Assert.True(wynik.CzySukces);
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                Assert.Equal("GLS-1", Assert.Single(db.GlsList.ToList()).NumerLp);
            }
        }

        // With no shipment older than the purge's days there is nothing to delete, and the run succeeds.
        [Fact]
        public void CzyszczenieBazyBezStarychListow_KonczySieSukcesem()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                db.List.Add(new List { Id = 5, Aktywny = "1", DataEksportu = teraz, DataImportu = teraz, DataZamkniecia = DateTime.MinValue });
                db.SaveChanges();
            }
            var ustawienia = new CzyszczenieBazyUstawienia { LiczbaDni = 30, SzczegolyListu = true };

            var wynik = new CzyszczenieBazy(new BazaDanychPP(_baza.ConnectionString), ustawienia).Wykonaj("nocna");

            Assert.True(wynik.CzySukces, wynik.Informacja);
            Assert.Equal("Usunięto 0 rekordów", wynik.Informacja);
        }

        [Fact]
        public void Harmonogram_StartZaPonadMiesiacOdliczaDoPierwszegoWykonania()
        {
            var definicja = new DefinicjaGrupyZadan { Nazwa = "Miesięczna", Guid = Guid.NewGuid().ToString("N") };
            definicja.Harmonogram.DataOd = DateTime.Today.AddDays(40);
            var grupa = new GrupaZadan(definicja, null, null);

            grupa.UruchomWedlugHarmonogramu();
            try
            {
                Assert.Equal(definicja.Harmonogram.GetDataPoczatkowa(), grupa.NastepneWykonanie);
                Assert.True(grupa.CzyOczekiwanie);
            }
            finally
            {
                grupa.ZatrzymajHarmonogram();
            }
        }
    }
}

using DorvaTor.Model.Baza;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The database layer (039) on the stand-in provider: each test works on its own temporary database file, whose
    /// schema Entity Framework Core makes from FbDbContext's model (EnsureCreated).
    /// </summary>
    public class ModelBazaTests : IDisposable
    {
        readonly string _plik;
        readonly string _connString;

        public ModelBazaTests()
        {
            _plik = Path.Combine(Path.GetTempPath(), "dorvator-baza-" + Guid.NewGuid().ToString("N") + ".fdb");
            _connString = "User=SYSDBA;Password=masterkey;Database=" + _plik + ";DataSource=localhost;Port=3050";
            using (var db = new FbDbContext(_connString))
            {
                db.Database.EnsureCreated();
            }
        }

        public void Dispose()
        {
            File.Delete(_plik);
        }

        // ---------- a list saved and read back ----------

        [Fact]
        public void ListWza_ZapisanyOdczytujeSieZPaczkamiINumerami()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_connString))
            {
                db.List.Add(new List
                {
                    Id = 7, Aktywny = "1", GuidKonta = "konto-1", DataEksportu = teraz, DataZamkniecia = DateTime.MinValue,
                    MetodaEksportu = (short)MetodaEksportuEnum.WzaAllegroDpd, Pms = (short)Zrodlo.Allegro, IdExt = "FOD-1", NumerPms = "Z/1"
                });
                db.AllegroList.Add(new AllegroList { Id = 7, Guid = "guid-7", Status = (short)StatusListuWza.Tworzony, PobranieKwota = 0, OdbNazwisko = "Nowak" });
                db.ListPaczka.Add(new ListPaczka { Id = 70, IdList = 7, CzyAktywny = "1", DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.AllegroPaczka.Add(new AllegroPaczka { Id = 1, IdList = 7, IdListPaczka = 70, Waga = 2.5m, Dlugosc = 30, Szerokosc = 20, Wysokosc = 10, Typ = (short)TypPaczkiWza.Paczka });
                // another account's list is not read
                db.List.Add(new List { Id = 8, Aktywny = "1", GuidKonta = "konto-2", DataEksportu = teraz, DataZamkniecia = DateTime.MinValue, MetodaEksportu = 0, Pms = 0 });
                db.AllegroList.Add(new AllegroList { Id = 8, Status = (short)StatusListuWza.Tworzony, PobranieKwota = 0 });
                db.SaveChanges();
            }

            var baza = new BazaDanychPP(_connString);
            baza.ZapiszStanTworzeniaListuWza(7, StatusListuWza.Utworzony, "allegro-7", 3);
            baza.ZapiszSzczegolyPaczkiWza(7, new List<PaczkaWzaZwracana> { new PaczkaWzaZwracana { NumerPaczki = "NR123" } }, 3);

            var listy = baza.GetListyWza(false, false, teraz.AddDays(-1), teraz, "konto-1");

            var list = Assert.Single(listy);
            Assert.Equal(7, list.ID);
            Assert.Equal("guid-7", list.Guid);
            Assert.Equal("allegro-7", list.IdAllegro);
            Assert.Equal(StatusListuWza.Utworzony, list.StatusAllegro);
            Assert.Equal("NR123", list.NumerListu);
            Assert.Equal("Nowak", list.Odbiorca.Nazwisko);
            var paczka = Assert.Single(list.Paczki);
            Assert.Equal("NR123", paczka.NumerPaczki);
            Assert.Equal(2.5m, paczka.Waga);
            Assert.Empty(baza.GetListyWza(false, true, teraz.AddDays(-1), teraz, "konto-1"));
            using (var db = new FbDbContext(_connString))
            {
                Assert.Equal("NR123", db.ListPaczka.Single(x => x.Id == 70).Numer);
            }
        }

        // ---------- a user found by code ----------

        [Fact]
        public void Uzytkownik_ZnajdowanyPoKodzie()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_connString))
            {
                db.Uzytkownik.Add(new Uzytkownik { Id = 1, Login = "anna", Imie = "Anna", Nazwisko = "Kowalska", Kod = "K-001", CzyAktywny = "1", Administrator = "0", Pin = 1234, DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.Uzytkownik.Add(new Uzytkownik { Id = 2, Login = "jan", Kod = "K-002", CzyAktywny = "1", DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.SaveChanges();
            }

            var baza = new BazaDanychPP(_connString);
            var uzytkownik = baza.PobierzUzytkownikaPoKodzie("K-001");

            Assert.Equal(1, uzytkownik.ID);
            Assert.Equal("anna", uzytkownik.Login);
            Assert.Equal(1234, uzytkownik.Pin);
            Assert.True(uzytkownik.Audyt.CzyAktywny);
            Assert.Null(baza.PobierzUzytkownikaPoKodzie("K-999"));
        }

        // ---------- a setting stored and read for a profile ----------

        [Fact]
        public void Ustawienie_ZapisaneOdczytujeSieDlaProfilu()
        {
            var rodzaj = (short)RodzajUstawienia.RodzajOpakowaniaNaTypPaczki;
            using (var db = new FbDbContext(_connString))
            {
                db.Ustawienia.Add(new Ustawienia { Id = 1, Rodzaj = rodzaj, IdProfilu = 0, CzyAktywny = "1", Wartosc = Encoding.UTF8.GetBytes("ogolne") });
                db.Ustawienia.Add(new Ustawienia { Id = 2, Rodzaj = rodzaj, IdProfilu = 5, CzyAktywny = "1", Wartosc = Encoding.UTF8.GetBytes("profil 5") });
                db.Ustawienia.Add(new Ustawienia { Id = 3, Rodzaj = rodzaj, IdProfilu = 5, CzyAktywny = "0", Wartosc = Encoding.UTF8.GetBytes("usuniete") });
                db.SaveChanges();
            }

            var baza = new BazaDanychPP(_connString);
            using (var db = new FbDbContext(_connString))
            {
                var dlaProfilu = baza.PobierzUstawienie(db, 5, 0, string.Empty, RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);
                var bezProfilu = baza.PobierzUstawienie(db, 9, 0, string.Empty, RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);

                Assert.Equal(2, dlaProfilu.Id);
                Assert.Equal("profil 5", dlaProfilu.Wartosc);
                Assert.Equal(1, bezProfilu.Id);
                Assert.Equal("ogolne", bezProfilu.Wartosc);
            }
        }
    }
}

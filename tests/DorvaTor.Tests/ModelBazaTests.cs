/*
 * Tests the program's database on a Firebird server created fresh for each test, reaching it both
 * through Historia and through BazaDanychPP or FbDbContext. Most tests write rows through one of
 * these layers and read them back through the other, so the shared schema, key generators and
 * column meanings are checked from both sides. The constructor sets the Polish culture before any
 * Historia call and Dispose restores the culture, then drops the database. Rows added directly
 * through FbDbContext give their Id explicitly, while rows written by Historia or ZapiszTokenUps
 * get their keys from the database.
 */
using DorvaTor.Model.Baza;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The program's database on a real Firebird server, through both of its ways in: Historia (FirebirdClient) and
    /// BazaDanychPP / FbDbContext (Entity Framework Core on the Firebird stand-in), with the one connection string of the
    /// program. Each test works on its own fresh database made from the shipped schema (BazaFirebird).
    /// </summary>
    public class ModelBazaTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own BazaFirebird
        /// and no rows carry over between tests.
        /// </summary>
        readonly BazaFirebird _baza = new BazaFirebird();
        /// <summary>
        /// Saved at field initialization, which runs before the constructor changes the culture, so
        /// Dispose can put the runner's culture back.
        /// </summary>
        readonly CultureInfo _kultura = CultureInfo.CurrentCulture;

        /// <summary>Historia reads dates back in the culture of the Polish Windows that the program runs on.</summary>
        public ModelBazaTests()
        {
            // Without pl-PL, dates that Historia reads back as text would be parsed in the
            // runner's culture and could come out wrong or fail.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
        }

        /// <summary>
        /// The culture is restored first and the database is disposed after it, so the culture is
        /// returned even if disposing throws.
        /// </summary>
        public void Dispose()
        {
            CultureInfo.CurrentCulture = _kultura;
            _baza.Dispose();
        }

        // ---------- the connection check and the update to the program's version ----------

        [Fact]
        public void HistoriaPp_PolaczenieSprawdzoneIAktualizacjaDoWersjiProgramu()
        {
            // Historia connects through the configuration object, while BazaDanychPP and
            // FbDbContext take its connection string.
            var historia = new Historia(_baza.Konfiguracja);

            Assert.True(historia.CzyPolaczeniePrawidlowe);
            // The new database starts at schema version 205 as it is created from the schema,
            // before any update.
            Assert.Equal(205, historia.GetWersjeBazy());

            // AktualizujBaze returns true when every step up to WERSJA_DB has been applied.
            Assert.True(historia.AktualizujBaze(historia.WERSJA_DB, "DorvaTor test"));
            Assert.Equal(historia.WERSJA_DB, historia.GetWersjeBazy());
            // the tables of the update to 206 are there, and Entity Framework reaches them
            using (var db = new FbDbContext(historia.Baza.ConnectionString))
            {
                // The table added by the update to 206 is reachable through the Entity Framework
                // mapping and starts empty.
                Assert.Empty(db.PharmalinkList.ToList());
                // One version row is written for each update step, so the ascending list ends with
                // the program's own version.
                Assert.Equal(new[] { 205, 206, historia.WERSJA_DB }, db.Wersja.OrderBy(x => x.Wersja1).Select(x => x.Wersja1).ToArray());
            }
        }

        // ---------- a list saved by one layer is found by the other ----------

        [Fact]
        public void ListWza_ZapisanyPrzezHistorieOdczytujeBazaDanychPP()
        {
            var historia = new Historia(_baza.Konfiguracja);
            var konto = Guid.NewGuid().ToString();
            var list = NowyListWza(konto);

            // DodajList returns the new list's key, taken from the database, and must be positive.
            var idListu = historia.DodajList(list, 3, 0, IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia));
            Assert.True(idListu > 0);

            var baza = new BazaDanychPP(historia.Baza.ConnectionString);
            // The account guid is stored as 32 uppercase hex digits with no hyphens, so the filter
            // has to be given in that form to match.
            var guidKonta = new Guid(konto).ToString("N").ToUpper();
            // Both flags false with today as start and end of the range returns the one list just
            // saved.
            var odczytany = Assert.Single(baza.GetListyWza(false, false, DateTime.Today, DateTime.Today, guidKonta));

            Assert.Equal(idListu, odczytany.ID);
            Assert.Equal("guid-wza", odczytany.Guid);
            Assert.Equal("Nowak", odczytany.Odbiorca.Nazwisko);
            Assert.Equal(new List<string> { "ODBIOR_W_PUNKCIE" }, odczytany.UslugiDodatkowe);
            var paczka = Assert.Single(odczytany.Paczki);
            Assert.Equal(2.5m, paczka.Waga);
            Assert.Equal(30, paczka.Dlugosc);

            // With the second flag true, the list is still returned while its status is Tworzony.
            Assert.Single(baza.GetListyWza(false, true, DateTime.Today, DateTime.Today, guidKonta));

            // the state written back by BazaDanychPP, with the parcel numbers, is seen by Historia's search
            baza.ZapiszStanTworzeniaListuWza(idListu, StatusListuWza.Utworzony, "allegro-1", 3);
            baza.ZapiszSzczegolyPaczkiWza(idListu, new List<PaczkaWzaZwracana> { new PaczkaWzaZwracana { NumerPaczki = "WZA123" } }, 3);
            // The id written by BazaDanychPP is read back on the next query.
            Assert.Equal("allegro-1", Assert.Single(baza.GetListyWza(false, false, DateTime.Today, DateTime.Today, guidKonta)).IdAllegro);
            // After the status is written as Utworzony, the second flag's query no longer returns
            // the list.
            Assert.Empty(baza.GetListyWza(false, true, DateTime.Today, DateTime.Today, guidKonta));
            // Historia's search by the parcel number saved through BazaDanychPP finds the same
            // list key.
            Assert.Equal(idListu, Assert.Single(historia.GetDaneListow("WZA123")).ID);
        }

        [Fact]
        public void List_ZapisanyPrzezBazaDanychPPZnajdujeWyszukiwanieHistorii()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                // Fields are filled as Historia's search needs them; DataZamkniecia set to
                // DateTime.MinValue is how a list without a closing date is stored here.
                db.List.Add(new List
                {
                    Id = 7, Aktywny = "1", GuidKonta = "KONTO1", NumerLp = "NR-EF-7", DataEksportu = teraz, DataImportu = teraz, DataZamkniecia = DateTime.MinValue,
                    MetodaEksportu = (short)MetodaEksportuEnum.WzaAllegroDpd, Pms = (short)Zrodlo.Allegro, IdExt = "FOD-1", NumerPms = "Z/1", OdbiorcaNazwisko = "Kowalska"
                });
                db.SaveChanges();
            }

            var historia = new Historia(_baza.Konfiguracja);
            // Historia finds the row by the NumerLp written through Entity Framework, which shows
            // that both layers map the same column.
            var znaleziony = Assert.Single(historia.GetDaneListow("NR-EF-7"));

            Assert.Equal(7, znaleziony.ID);
            // An unknown number gives an empty result rather than null.
            Assert.Empty(historia.GetDaneListow("NR-EF-8"));
        }

        // ---------- a user found by code ----------

        [Fact]
        public void Uzytkownik_ZnajdowanyPoKodzie()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                // The second user has no first or last name, so a row with empty optional columns
                // is in the table while the lookup runs.
                db.Uzytkownik.Add(new Uzytkownik { Id = 1, Login = "anna", Imie = "Anna", Nazwisko = "Kowalska", Kod = "K-001", CzyAktywny = "1", Administrator = "0", Pin = 1234, DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.Uzytkownik.Add(new Uzytkownik { Id = 2, Login = "jan", Kod = "K-002", CzyAktywny = "1", DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.SaveChanges();
            }

            var baza = new BazaDanychPP(_baza.ConnectionString);
            var uzytkownik = baza.PobierzUzytkownikaPoKodzie("K-001");

            // The Id from the database is returned as ID, and the text flag "1" is read back as
            // true in Audyt.CzyAktywny.
            Assert.Equal(1, uzytkownik.ID);
            Assert.Equal("anna", uzytkownik.Login);
            Assert.Equal(1234, uzytkownik.Pin);
            Assert.True(uzytkownik.Audyt.CzyAktywny);
            // A code that matches no row gives null rather than an exception.
            Assert.Null(baza.PobierzUzytkownikaPoKodzie("K-999"));
        }

        // ---------- a setting stored and read for a profile ----------

        [Fact]
        public void Ustawienie_ZapisaneOdczytujeSieDlaProfilu()
        {
            // Three rows of one kind: a general one for profile 0, an active one for profile 5 and
            // an inactive one for profile 5.
            var rodzaj = (short)RodzajUstawienia.RodzajOpakowaniaNaTypPaczki;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                db.Ustawienia.Add(new Ustawienia { Id = 1, Rodzaj = rodzaj, IdProfilu = 0, CzyAktywny = "1", Wartosc = Encoding.UTF8.GetBytes("ogolne") });
                db.Ustawienia.Add(new Ustawienia { Id = 2, Rodzaj = rodzaj, IdProfilu = 5, CzyAktywny = "1", Wartosc = Encoding.UTF8.GetBytes("profil 5") });
                db.Ustawienia.Add(new Ustawienia { Id = 3, Rodzaj = rodzaj, IdProfilu = 5, CzyAktywny = "0", Wartosc = Encoding.UTF8.GetBytes("usuniete") });
                db.SaveChanges();
            }

            var baza = new BazaDanychPP(_baza.ConnectionString);
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                // The lookup runs on a context the caller passes in, and the caller owns and
                // disposes it.
                var dlaProfilu = baza.PobierzUstawienie(db, 5, 0, string.Empty, RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);
                var bezProfilu = baza.PobierzUstawienie(db, 9, 0, string.Empty, RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);

                // For profile 5 the active row with Id 2 wins; the inactive row with Id 3 is
                // skipped although its profile matches.
                Assert.Equal(2, dlaProfilu.Id);
                // The stored UTF-8 bytes are returned as text.
                Assert.Equal("profil 5", dlaProfilu.Wartosc);
                // Profile 9 has no row of its own, so the general row of profile 0 (Id 1) is
                // returned.
                Assert.Equal(1, bezProfilu.Id);
                Assert.Equal("ogolne", bezProfilu.Wartosc);
            }
        }

        // ---------- a row that Entity Framework adds gets its key from the database, and is found and changed ----------

        [Fact]
        public void TokenUps_ZapisanyDostajeIdZGeneratoraINadpisujeSie()
        {
            var baza = new BazaDanychPP(_baza.ConnectionString);
            var waznyDo = new DateTime(2030, 1, 2, 3, 4, 5);

            // A 1200-character token is saved, checking that a long token can be stored.
            var idA = baza.ZapiszTokenUps("konto-a", new DorvaTor.Model.PRZEWOZNIK.UPS.TokenUps { Token = new string('t', 1200), RefreshToken = "r1", WaznyDo = waznyDo });
            var idB = baza.ZapiszTokenUps("konto-b", new DorvaTor.Model.PRZEWOZNIK.UPS.TokenUps { Token = "b", RefreshToken = "rb", WaznyDo = waznyDo });
            var idANadpisany = baza.ZapiszTokenUps("konto-a", new DorvaTor.Model.PRZEWOZNIK.UPS.TokenUps { Token = "a2", RefreshToken = "r2", WaznyDo = waznyDo });

            Assert.True(idA > 0);
            // The second account's row takes the generator's next value, one more than the first.
            Assert.Equal(idA + 1, idB);
            // Saving again for an existing account overwrites its row and returns the same Id
            // instead of adding a new row.
            Assert.Equal(idA, idANadpisany);
            var token = baza.PobierzTokenUps("konto-a");
            Assert.Equal("a2", token.Token);
            // The expiry time comes back to the second, with the value given.
            Assert.Equal(waznyDo, token.WaznyDo);
            // An account with no token gives null.
            Assert.Null(baza.PobierzTokenUps("konto-c"));
        }

        // The carrier's parcel numbers go to the waybill's parcels in the order the parcels were saved (their ids), whatever
        // order the database gives the rows back in.
        [Fact]
        public void PrzydzielenieNumeru_NumeryPaczekWKolejnosciZapisuPaczek()
        {
            var teraz = DateTime.Now;
            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                db.List.Add(new List { Id = 7, Aktywny = "1", DataEksportu = teraz, DataImportu = teraz, DataZamkniecia = DateTime.MinValue });
                // The parcel with Id 2 is saved first and the one with Id 1 in a later
                // SaveChanges, so insertion order and key order differ.
                db.ListPaczka.Add(new ListPaczka { Id = 2, IdList = 7, CzyAktywny = "1", DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.SaveChanges();
                db.ListPaczka.Add(new ListPaczka { Id = 1, IdList = 7, CzyAktywny = "1", DataUtworzenia = teraz, DataModyfikacji = teraz });
                db.SaveChanges();
            }
            var stan = new DorvaTor.Model.COMON.StanPrzydzieleniaNumeruListu { NumerListu = "LP-7" };
            stan.Podpaczki.Add(new DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka { NumerPodpaczki = "P-1", IdentyfikatorOperatora = "O-1" });
            stan.Podpaczki.Add(new DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka { NumerPodpaczki = "P-2", IdentyfikatorOperatora = "O-2" });

            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                // The change is made on the context passed in, and the test's own SaveChanges on
                // that context writes it.
                new BazaDanychPP(_baza.ConnectionString).AktualizujPrzydzielenieNumeru(db, 7, stan, 3);
                db.SaveChanges();
            }

            using (var db = new FbDbContext(_baza.ConnectionString))
            {
                // ToList comes before Select, so the strings are joined in memory rather than in
                // the SQL query.
                var paczki = db.ListPaczka.OrderBy(x => x.Id).ToList().Select(x => x.Id + " " + x.Numer + " " + x.IdOperatora);
                // Numbers go out in key order: Id 1 gets the first subparcel, P-1 with O-1, and Id
                // 2 gets P-2 with O-2, whatever the saving order was.
                Assert.Equal(new[] { "1 P-1 O-1", "2 P-2 O-2" }, paczki.ToArray());
            }
        }

        // Polkurier: the history block takes the list's values as its parameters (quotes and Polish letters as given).
        [Fact]
        public void ListPolkurier_ZapisanyPrzezHistorieZParametramiOdczytujeBazaDanychPP()
        {
            var historia = new Historia(_baza.Konfiguracja);
            // The order number and the recipient contain apostrophes, and the city contains a
            // Polish letter, to check that they are stored as given.
            var list = new ListPolkurier
            {
                Przewoznik = new KodNazwa("DPD", "DPD Classic"), NumerZamowienia = "Z/1 O'Reilly",
                Pobranie = new PobraniePolkurier { Kwota = 99.5m, NumerKonta = "61 1090" }, Ubezpieczenie = 10m,
                Podjecie = new PodjeciePolkurier { Data = new DateTime(2024, 3, 5), GodzinaOd = "09:00" }
            };
            list.Odbiorca = new AdresPolkurier { Osoba = "Jan D'Arc", Miasto = "Łódź", KodKraju = "PL" };
            list.GuidKonta = Guid.NewGuid().ToString();
            list.DataEksportu = DateTime.Now;
            list.MetodaEksportu = MetodaEksportuEnum.Polkurier;
            list.Paczki.Add(new PaczkaPolkurier { Waga = 2.5m, Dlugosc = 30 });

            // DodajList gets the same arguments as for the other list kinds and returns the key
            // that GetListPolkurier reads by.
            var idListu = historia.DodajList(list, 3, 0, IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia));

            var odczytany = new BazaDanychPP(historia.Baza.ConnectionString).GetListPolkurier(idListu);
            Assert.Equal("Z/1 O'Reilly", odczytany.NumerZamowienia);
            Assert.Equal("Jan D'Arc", odczytany.Odbiorca.Osoba);
            Assert.Equal("Łódź", odczytany.Odbiorca.Miasto);
            Assert.Equal(99.5m, odczytany.Pobranie.Kwota);
            Assert.Equal(new DateTime(2024, 3, 5), odczytany.Podjecie.Data);
            // The weight and length of the one parcel are compared together as a tuple.
            Assert.Equal((2.5m, 30), (odczytany.Paczki.Single().Waga, odczytany.Paczki.Single().Dlugosc));
        }

        // The notification addresses of a list are saved with it (their rows take their key in the database) and read back.
        [Fact]
        public void List_ZAdresatamiPowiadomienZapisanyIOdczytanyZHistorii()
        {
            var historia = new Historia(_baza.Konfiguracja);
            var list = NowyListWza(Guid.NewGuid().ToString());
            // One To recipient and one copy recipient, so both kinds of address are written and
            // read back.
            list.EmailDoPowiadomien = new List<AdresatEmail> { new AdresatEmail(TypAdresata.Do, "a@example.com"), new AdresatEmail(TypAdresata.Dw, "b@example.com") };

            var idListu = historia.DodajList(list, 3, 0, IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia));

            var adresaci = Assert.Single(historia.GetRekordyHistoryczne(new List<int> { idListu })).EmailDoPowiadomien;
            // The pairs are sorted before comparing, so the test does not depend on the order the
            // rows come back in.
            Assert.Equal(new[] { "Do a@example.com", "Dw b@example.com" }, adresaci.Select(x => x.Typ + " " + x.Email).OrderBy(x => x).ToArray());
        }

        /// <summary>
        /// Builds a complete list with one parcel and empty sub-objects where the write path reads
        /// them, for the given account.
        /// </summary>
        static ListWza NowyListWza(string konto)
        {
            var list = new ListWza
            {
                Guid = "guid-wza", IdAllegro = string.Empty, IdUslugi = "usl-1", NazwaUslugi = "Kurier", IdPrzewoznika = "DPD",
                StatusAllegro = StatusListuWza.Tworzony, Referencja = "ref", OpisPrzesylki = "opis", GuidAnulowania = string.Empty,
                Odbiorca = new KontrahentWza { Nazwisko = "Nowak", Email = "n@example.com", Telefon = "600100200" },
                Nadawca = new KontrahentWza { NazwaFirmy = "Sklep" },
                MiejscePodjecia = new KontrahentWza(),
                Pobranie = new PobranieWza(),
                Ubezpieczenie = new KwotaWza { Waluta = "PLN" },
                UslugiDodatkowe = new List<string> { "ODBIOR_W_PUNKCIE" },
                Paczki = new List<PaczkaWza> { new PaczkaWza { Waga = 2.5m, Dlugosc = 30, Szerokosc = 20, Wysokosc = 10, Opis = "p", Wartosc = new KwotaWza { Waluta = "PLN" }, Typ = TypPaczkiWza.Paczka } },
            };
            // Odbiorca.Adres is not assigned in the initializer, so this relies on KontrahentWza
            // creating its own Adres.
            list.Odbiorca.Adres.Miasto = "Opole";
            list.Odbiorca.Adres.KodKraju = "PL";
            // The account is set from the caller, so each test can filter by its own new guid.
            list.GuidKonta = konto;
            // The export date is now, which keeps the list inside the range from today to today
            // used by GetListyWza.
            list.DataEksportu = DateTime.Now;
            list.MetodaEksportu = MetodaEksportuEnum.WzaAllegroDpd;
            return list;
        }
    }
}

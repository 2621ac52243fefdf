/*
 * Reads and changes Firebird warehouse tables through FbDbContext: per-location product stock,
 * Kolektor login records, user scenario assignments, counts of ready dispatches per scenario, and
 * verification headers with their scans. Each method opens its own context from _connString, works
 * inside one using block and disposes it, so calls share no state except the connection string.
 * Argument checks run before any connection is opened and throw on blank, null, empty or
 * non-positive input. Database rows become model objects only through the converter classes, and
 * writes are committed with one SaveChanges per call.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Extensions.Logging;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu ,IUsuwanieListu, IHistoriaInPostShipX ,IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch
                             ,IHistoriaPostInt ,IHistoriaCzechLogistic, IPobieranieSlownikaCore ,IHistoriaMagazynCore ,IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben ,IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania ,IHistoriaPolkurier  ,IHistoriaPharmalink  ,IHistoriaOlza,IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {

        /// <summary>
        /// Deletes one stock row for a product at a location within one source. The checks run in
        /// the order idTowaru, lokalizacja, idZrodla, so the first blank argument is the one named
        /// in the ArgumentException.
        /// </summary>
        public void UsunBrakTowaruWLokalizacji(string idZrodla, string idTowaru, string lokalizacja)
        {
            if (string.IsNullOrWhiteSpace(idTowaru))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(idTowaru));
            }

            if (string.IsNullOrWhiteSpace(lokalizacja))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(lokalizacja));
            }

            if (string.IsNullOrWhiteSpace(idZrodla))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(idZrodla));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                // Loads every stock row of the product, across all sources and locations, then
                // matches location and source in memory. No rows at all gives a different message
                // than a missing location, so the two failures can be told apart.
                List<MagTowarStan> stany = ctx.MagTowarStan.Where(x => x.IdTowaruExt == idTowaru).ToList();

                if (stany == null || stany.Any() == false)
                {
                    throw new Exception("Nie znaleziono jżadnych miejsc dla towaru " + idTowaru);
                }

                // Both location and source must match exactly. If several rows match, only the
                // first is removed.
                var stanDoUsuniecia = stany.FirstOrDefault(x => x.Miejsce == lokalizacja && x.IdZrodla == idZrodla);

                if (stanDoUsuniecia == null)
                {
                    throw new Exception("Nie znaleziono zapisu ze stanem miejsca " + lokalizacja + " dla towaru " + idTowaru);
                }

                ctx.MagTowarStan.Remove(stanDoUsuniecia);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes stock rows by Id with a single SaveChanges. Ids with no row are skipped
        /// silently: for [1, 2, 99] with no row 99, two rows go and no error is raised.
        /// </summary>
        public void UsunStanyTowarow(List<long> idStanow)
        {
            if (idStanow == null)
            {
                throw new ArgumentNullException(nameof(idStanow));
            }

            if (idStanow.Count == 0)
            {
                throw new ArgumentException("Value cannot be an empty collection.", nameof(idStanow));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {

                // The rows are loaded first because RemoveRange works on the entities themselves,
                // not on bare ids.
                List<MagTowarStan> stany = ctx.MagTowarStan.Where(x => idStanow.Contains(x.Id)).ToList();

                ctx.MagTowarStan.RemoveRange(stany);
                ctx.SaveChanges();
            }
        }
        /// <summary>
        /// Returns the stock of every product in every source, with no filtering.
        /// </summary>
        public List<StanTowaruWLokalizacji> PobierzStanyTowarow()
        {
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                return MagTowarStanKonwerter.ZListyRekordow(ctx.MagTowarStan.ToList());
            }
        }

        /// <summary>
        /// An empty product list or a blank source throws. The product filter runs in the query,
        /// and the source filter runs afterwards on the loaded rows. Example: for ["A"] with rows
        /// for A in sources 1 and 2, both rows load and only the one whose IdZrodla equals idZrodla
        /// is returned.
        /// </summary>
        public List<StanTowaruWLokalizacji> PobierzStanyTowarow(string idZrodla, List<string> idTowarowExt)
        {
            if (idTowarowExt.Count == 0)
            {
                throw new ArgumentException("Value cannot be an empty collection.", nameof(idTowarowExt));
            }

            if (string.IsNullOrWhiteSpace(idZrodla))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(idZrodla));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                return MagTowarStanKonwerter.ZListyRekordow(ctx.MagTowarStan.Where(x => idTowarowExt.Contains(x.IdTowaruExt)).ToList().Where(x=>x.IdZrodla == idZrodla).ToList());
            }
        }

        /// <summary>
        /// Resolves a login by the key string that ZalogujKolektor returns. An unknown key gives
        /// null, not an exception.
        /// </summary>
        public DaneLogowania PobierzZalogowany(string klukcz)
        {
            if (string.IsNullOrWhiteSpace(klukcz))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(klukcz));
            }
         
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                MagZalogowani pobr = ctx.MagZalogowani.FirstOrDefault(x => x.Klucz == klukcz);

                if (pobr == null)
                {
                    return null;
                }

                return MagZalogowaniKonwerter.ZWiersza(pobr);
            }
        }

        public List<DaneLogowania> PobierzZalogowaneKolektory()
        {
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                return MagZalogowaniKonwerter.ZListy(ctx.MagZalogowani.ToList());
            }
        }

        /// <summary>
        /// Starts a login session. All earlier records of the user are removed and the new one is
        /// added in the same SaveChanges, so old keys stop resolving in PobierzZalogowany. Returns
        /// the new key. A non-positive user id throws.
        /// </summary>
        public string ZalogujKolektor(int idUzytkownika, string urzadzenie)
        {
            if (idUzytkownika <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idUzytkownika));
            }
            
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                // Loads the whole table and filters by user in memory. The result is the same as
                // the query-side filter in WylogujKolektor.
                List<MagZalogowani> istniejaceUzytkownika = ctx.MagZalogowani.ToList().Where(x=>x.IdUzytkownika == idUzytkownika).ToList();

                if (istniejaceUzytkownika!=null && istniejaceUzytkownika.Any())
                {
                    ctx.MagZalogowani.RemoveRange(istniejaceUzytkownika);
                }

                // The key is a fresh GUID string. DataZalogowania is local time, not UTC.
                MagZalogowani utworzony = new MagZalogowani()
                {
                    IdUzytkownika = idUzytkownika,
                    DataZalogowania = DateTime.Now,
                    Urzadzenie =  urzadzenie, 
                    Klucz = Guid.NewGuid().ToString()
                };
                ctx.MagZalogowani.Add(utworzony);

                ctx.SaveChanges();

                return utworzony.Klucz;
            }
        }

        /// <summary>
        /// Removes every login record of the user. When there is none, nothing is saved and no
        /// error is raised.
        /// </summary>
        public void WylogujKolektor(int idUzytkownika)
        {
            if (idUzytkownika <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idUzytkownika));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                List<MagZalogowani> istniejaceUzytkownika = ctx.MagZalogowani.Where(x => x.IdUzytkownika == idUzytkownika).ToList();

                if (istniejaceUzytkownika != null && istniejaceUzytkownika.Any())
                {
                    ctx.MagZalogowani.RemoveRange(istniejaceUzytkownika);
                    ctx.SaveChanges();
                }

            }
        }

        /// <summary>
        /// Builds one IloscScenariusza per scenario that has ready dispatches, with the scenario's
        /// dictionary entry attached. Scenarios without such dispatches do not appear.
        /// </summary>
        public List<IloscScenariusza> GetIloscGotowychWScenariuszach()
        {
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                // Only dispatches in state GotoweDoWydania are counted. The query is grouped by
                // scenario in the database, so each returned row is one scenario with its count; for
                // example, three such dispatches in scenario 5 give one row with key 5 and count 3.
                var grupa = ctx.MagWydania.Where(b => b.Stan == (short)StanDokumentu.GotoweDoWydania)
                    .GroupBy(b => b.IdScenariusza, b => b.Id)
                    .Select(g => new { Key = g.Key, Products = g.Count() });

                // The scenario dictionary is read through the same open context. The grouped query
                // has not run yet at this point; it runs when it is enumerated below.
                List<WartoscSlownikaNazwaOpis> scenariusze =
                   GetWartosciSlownikaNazwaOpis(ctx, SlownikDefionowany.ScenariuszKompletacji);

                List<IloscScenariusza> zwrot = new List<IloscScenariusza>();

                // Enumerating grupa executes the grouped query here, which is why the loop must
                // stay inside the using block while the context is open.
                foreach (var grupaPojedyncza in grupa)
                {
                    // Scenariusz stays null when the dictionary has no entry whose ID equals the
                    // group key. IdScenariusza still carries the key.
                    IloscScenariusza pojedynczy = new IloscScenariusza
                    {
                        IdScenariusza = grupaPojedyncza.Key,
                        Scenariusz = scenariusze.FirstOrDefault(x=>x.ID == grupaPojedyncza.Key),
                        Ilosc = grupaPojedyncza.Products
                    };

                    zwrot.Add(pojedynczy);
                }

                return zwrot;
            }
        }

        public List<ScenariuszUzytkownika> PobierzScenaiuszeUzytkownikow()
        {
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                return MagUzytScenariuszKonwerter.ZListy(ctx.MagUzytScenariusz.ToList());
            }
        }

        /// <summary>
        /// Inserts a user-to-scenario assignment and returns the Id read after SaveChanges.
        /// idUzytkownika is recorded as both creator and modifier, while the assigned user comes
        /// from nowy.IdUzytkownika. Both dates share one timestamp, so a new row has DataUtworzenia
        /// equal to DataModyfikacji.
        /// </summary>
        public long DodajScenariuszUzytkownika(ScenariuszUzytkownika nowy, int idUzytkownika)
        {
            if (nowy == null)
            {
                throw new ArgumentNullException(nameof(nowy));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                DateTime teraz = DateTime.Now;
                MagUzytScenariusz utworzony = new MagUzytScenariusz
                {
                    DataUtworzenia = teraz,
                    DataModyfikacji = teraz,
                    IdUzytWpr = idUzytkownika,
                    IdUzytMod = idUzytkownika,
                    IdUzytkownika = nowy.IdUzytkownika,
                    IdScenariusza = nowy.IdScenariusza,
                    CzyAktywny = KonwertujFlageBool(nowy.CzyAktywny),
                    MaxDok = nowy.MaxWydanychDokumentow
                };

                ctx.MagUzytScenariusz.Add(utworzony);
                ctx.SaveChanges();

                return utworzony.Id;
            }
        }

        /// <summary>
        /// Updates the assignment found by doEdycji.Id and throws if there is none. DataUtworzenia
        /// and IdUzytWpr are left as stored, while the modification date and user are refreshed.
        /// </summary>
        public void EdytujScenariuszUzytkownika(ScenariuszUzytkownika doEdycji, int idUzytkownika)
        {
            if (doEdycji == null)
            {
                throw new ArgumentNullException(nameof(doEdycji));
            }
            
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                MagUzytScenariusz dbModel = ctx.MagUzytScenariusz.FirstOrDefault(x=>x.Id == doEdycji.Id);
                if (dbModel == null)
                {
                    throw new Exception($"Nie znaleziono rekordu o identyfikatorze: {doEdycji.Id}");
                }

                dbModel.DataModyfikacji = DateTime.Now;
                dbModel.IdUzytMod = idUzytkownika;
                dbModel.IdUzytkownika = doEdycji.IdUzytkownika;
                dbModel.IdScenariusza = doEdycji.IdScenariusza;
                dbModel.CzyAktywny =KonwertujFlageBool(doEdycji.CzyAktywny);
                dbModel.MaxDok = doEdycji.MaxWydanychDokumentow;

                ctx.MagUzytScenariusz.Update(dbModel);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// A non-positive id throws ArgumentOutOfRangeException. A positive id with no row throws a
        /// plain Exception.
        /// </summary>
        public void UsunScenariuszUzytkownika(long id)
        {
            if (id <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }
            
            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                MagUzytScenariusz dbModel = ctx.MagUzytScenariusz.FirstOrDefault(x=>x.Id == id);
                if (dbModel == null)
                {
                    throw new Exception($"Nie znaleziono rekordu o id: {id}");
                }

                ctx.MagUzytScenariusz.Remove(dbModel);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Finds verifications by object kind, compared as its short value, and object id. No match
        /// gives an empty list, never null.
        /// </summary>
        public List<NaglowekWeryfikacji> WyszukajWeryfikacje(RodzajWeryfikowanegoObiektu rodzaj, string idObiektu)
        {
            if (string.IsNullOrWhiteSpace(idObiektu))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(idObiektu));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                List<MagWeryfikacja> weryf = ctx.MagWeryfikacja.Where(x=>x.RodzajObiektu == (short)rodzaj && x.IdObiektu == idObiektu).ToList();

                if (weryf == null || weryf.Any() == false)
                {
                    return new List<NaglowekWeryfikacji>();
                }

                return MagWeryfikacjaKonwerter.ZListyRekordow(weryf);
            }
        }

        /// <summary>
        /// A non-positive id throws. A missing row returns null.
        /// </summary>
        public NaglowekWeryfikacji PobierzWeryfikacje(long idWeryfikacji)
        {
            if (idWeryfikacji <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idWeryfikacji));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                MagWeryfikacja weryf = ctx.MagWeryfikacja.FirstOrDefault(x => x.Id == idWeryfikacji);

                if (weryf == null)
                {
                    return null;
                }

                return MagWeryfikacjaKonwerter.ZRekordu(weryf);
            }
        }

        /// <summary>
        /// Returns the scans whose IdWer equals the verification id, or an empty list when there
        /// are none.
        /// </summary>
        public List<SkanWeryfikacji> PobierzSkanyWeryfikacji(long idWeryfikacji)
        {
            if (idWeryfikacji <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idWeryfikacji));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                List<MagWeryfikacjaSkan> wszystkie = ctx.MagWeryfikacjaSkan.Where(x => x.IdWer == idWeryfikacji).ToList();

                if (wszystkie == null || wszystkie.Any() == false)
                {
                    return new List<SkanWeryfikacji>();
                }

                return MagWeryfikacjaSkanKonwerter.ZListyRekordow(wszystkie);
            }
        }

        /// <summary>
        /// The converter builds the new record, including the acting user. Its Id is read after
        /// SaveChanges, which fills it in when the database assigns the key.
        /// </summary>
        public long DodajWeryfikacje(NaglowekWeryfikacji naglowek, int idUzytkownika)
        {
            if (naglowek == null)
            {
                throw new ArgumentNullException(nameof(naglowek));
            }

            using (FbDbContext ctx = new FbDbContext(_connString))
            {
                MagWeryfikacja dodawana = MagWeryfikacjaKonwerter.DoNowegoRekordu(naglowek, idUzytkownika);

                ctx.MagWeryfikacja.Add(dodawana);
                ctx.SaveChanges();

                return dodawana.Id;
            }
        }
    }
}

/*
 * Reads and writes picking positions (MagPozycje) and carrier contents in a Firebird database,
 * with each public method opening its own short-lived FbDbContext. The read methods filter active
 * rows by source, database name and document or position ids, then turn the entities into
 * PozycjaKompletacji through MagPozycjaKonwerter. ZapiszLubAktualizuj changes the matching rows or
 * adds new ones, saves them, and then reads the saved positions back by position id. The carrier
 * methods stage every change on one context and commit it with a single SaveChanges.
 */
using FirebirdSql.Data.FirebirdClient;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.PARAMETRY;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using StanPozycji = DorvaTor.ModelSTD.MAGAZYN.ENUMS.StanKompletacjiPozycji;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania,
        IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza,
        IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore,
        IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania,
        IHistoriaPolkurier, IHistoriaPharmalink, IHistoriaOlza,
        IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        /// <summary>
        /// Connection string for every FbDbContext created here. Each context is disposed at the
        /// end of its method, so loaded entities do not outlive the call.
        /// </summary>
        private string _connString;

        #region pozycje

        public List<PozycjaKompletacji> GetPozycjeDokumentu(string idDokumentu, string nazwaBazy, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Pms stores the source enum as a short, and CzyAktywny is compared with the text
                // flag "1".
                var dokument = db.MagPozycje.Where(x => x.IdPms == idDokumentu && x.CzyAktywny == "1" && x.Pms == (short)zrodlo && x.NazwaBazyPms == nazwaBazy).ToList();
                return MagPozycjaKonwerter.Konwertuj(dokument);
            }
        }

        public List<PozycjaKompletacji> PobierzPozycjeDlaDokumentow(List<DaneZrodla> dokumenty)
        {
            // Null or empty input returns an empty list without opening a connection.
            if (dokumenty == null || !dokumenty.Any())
            {
                return new List<PozycjaKompletacji>();
            }

            // Distinct removes duplicate ids, so a document listed twice is queried once.
            var idDokumentow = dokumenty.Select(x => x.Id).Distinct().ToList();

            // Every document is queried with the Rodzaj and NazwaBazy of the first one. For
            // example, with documents A (WMS) and B (FBG), both are searched as WMS.
            var pierwszyDokument = dokumenty.First();

            return GetPozycjeDokumentow(idDokumentow, pierwszyDokument.Rodzaj, pierwszyDokument.NazwaBazy);
        }

        public List<PozycjaKompletacji> GetPozycjeDokumentow(List<string> idDokumentow, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo, string nazwaBazy)
        {
            using (var db = new FbDbContext(_connString))
            {
                List<MagPozycje> dokumentyZbiorczo = new List<MagPozycje>();

                // The id list is split into groups, and each group runs its own query. The results
                // are gathered into dokumentyZbiorczo.
                foreach (var grupa in StringUtilsStd.PodzielNaGrupy(idDokumentow))
                {
                    // Only the id filter runs in SQL. The active, source and database-name filters
                    // below run in memory on the loaded rows.
                    var doSumy = db.MagPozycje.Where(x => grupa.Identyfikatory.Contains(x.IdPms)).ToList();
                    doSumy.RemoveAll(x => x.CzyAktywny != FirebirdBool.TRUE);
                    doSumy.RemoveAll(x => x.Pms != (short?)zrodlo);
                    doSumy.RemoveAll(x => x.NazwaBazyPms != nazwaBazy);

                    if (doSumy != null && doSumy.Any())
                    {
                        dokumentyZbiorczo.AddRange(doSumy);
                    }
                }

                return MagPozycjaKonwerter.Konwertuj(dokumentyZbiorczo);
            }
        }

        /// <summary>
        /// Builds the query step by step. Each criterion is added only when its parameter is set,
        /// and only active rows are returned.
        /// </summary>
        private List<MagPozycje> GetPozycjeDokumentow(FbDbContext db, ParametryWyszukiwaniaPozycjiDokumentow parametry)
        {
            var zapytanie = db.MagPozycje.Where(x => x.CzyAktywny == "1");

            // The source filter is applied only for WMS or FBG. For any other Pms value, rows from
            // every source can match.
            if (parametry.Pms == DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.WMS || parametry.Pms == DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.FBG)
            {
                zapytanie = zapytanie.Where(x => x.Pms == (short?)parametry.Pms);
            }

            if (!string.IsNullOrWhiteSpace(parametry.NazwaBazyPms))
            {
                zapytanie = zapytanie.Where(x => x.NazwaBazyPms == parametry.NazwaBazyPms);
            }

            // The condition is false only when IdPms is an empty list, so only an empty list skips
            // this filter.
            if (parametry.IdPms?.Any() != false)
            {
                zapytanie = zapytanie.Where(x => parametry.IdPms.Contains(x.IdPms));
            }

            // A non-positive IdOperatora means no operator filter.
            if (parametry.IdOperatora > 0)
            {
                zapytanie = zapytanie.Where(x => x.PrzypOperator == parametry.IdOperatora);
            }

            if (parametry.IdPozycjiPms?.Any() == true)
            {
                // Rows with a null IdPozycji can never match a position-id search.
                zapytanie = zapytanie.Where(x => x.IdPozycji != null && parametry.IdPozycjiPms.Contains((long)x.IdPozycji));
            }

            return zapytanie.ToList();
        }

        public List<PozycjaKompletacji> GetWydanePozycjeNaUzytkownika2(long userId, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo, string nazwaBazy)
        {
            var dane = GetWydanePozycjeNaUzytkownika(userId, zrodlo, nazwaBazy);

            // An empty result skips the converter and returns a new empty list.
            if (!dane.Any())
            {
                return new List<PozycjaKompletacji>();
            }

            return MagPozycjaKonwerter.Konwertuj(dane);
        }

        public List<MagPozycje> GetWydanePozycjeNaUzytkownika(long userId, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo, string nazwaBazy)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Returns only the active positions in the Wydano state that are assigned to this
                // operator, for the given source and database.
                return db.MagPozycje.Where(x => x.PrzypOperator == userId && x.Stan == (int)StanPozycji.Wydano && x.CzyAktywny == FirebirdBool.TRUE && x.Pms == (short?)zrodlo && x.NazwaBazyPms == nazwaBazy).ToList();
            }
        }

        public List<PozycjaKompletacji> ZapiszLubAktualizuj(List<PozycjaKompletacji> pozycje, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // New and changed rows are staged on this context. SaveChanges must run before the
                // read below so that the query sees them.
                ZapiszLubAktualizuj(db, pozycje, idUzytkownika);

                db.SaveChanges();

                var parametry = new ParametryWyszukiwaniaPozycjiDokumentow();
                // The rows are read back by IdPozycji, so the result holds the stored state,
                // including newly inserted rows that are active.
                parametry.IdPozycjiPms = pozycje.Select(x => x.IdPozycji).ToList<long>();

                var dane = GetPozycjeDokumentow(db, parametry);
                return MagPozycjaKonwerter.Konwertuj(dane);
            }
        }

        private void ZapiszLubAktualizuj(FbDbContext db, List<PozycjaKompletacji> pozycje, int idUzytkownika)
        {
            var idZapisanychPozycji = pozycje.Select(x => x.IdPozycji).ToList();

            // Loads the active rows whose IdPozycji appears in the input. Rows are then matched by
            // the entity Id, not by IdPozycji.
            var zapisywanePozycje = db.MagPozycje.Where(x => x.CzyAktywny == KonwertujFlageBool(true) && x.IdPozycji != null && idZapisanychPozycji.Contains((long)x.IdPozycji)).ToList();
            foreach (var pozycjaDoZapisu in pozycje)
            {
                // An input with no loaded row of the same Id is treated as new. This includes one
                // whose IdPozycji exists but whose Id differs.
                var pozycja = zapisywanePozycje.FirstOrDefault(x => x.Id == pozycjaDoZapisu.Id);

                if (pozycja != null)
                {
                    // Only these six columns are overwritten, and the modification time uses local
                    // time.
                    pozycja.DataModyfikacji = DateTime.Now;
                    pozycja.IdUzytMod = idUzytkownika;
                    pozycja.Stan = (short)pozycjaDoZapisu.Stan;
                    pozycja.IloscBrakujaca = pozycjaDoZapisu.IloscBrakujaca;
                    pozycja.PrzypOperator = pozycjaDoZapisu.IdPrzypisanegoUzytkownika;
                    pozycja.Opis = pozycjaDoZapisu.Uwagi;
                }
                else
                {
                    // The new row is only added to the context. It is inserted when the caller
                    // runs SaveChanges.
                    var rekordDoZapisu = MagPozycjaKonwerter.KonwertujNaNowy(pozycjaDoZapisu, idUzytkownika);
                    db.MagPozycje.Add(rekordDoZapisu);
                }
            }
        }

        #endregion pozycje

        #region nosniki

        public void OdstawNosnikZZawartoscia(int userId, int idNosnika, StanDokumentu stanDocelowy, List<long> idDokumentow, List<TowarWNosniku> przypisaneTowary, out List<LogZmianyStatusu> zmiany)
        {
            // zmiany starts empty, so callers get an empty list when no document states change.
            zmiany = new List<LogZmianyStatusu>();
            using (var db = new FbDbContext(_connString))
            {
                // The carrier contents are rewritten first and its state is set after that, both
                // on the same context.
                nadpiszStanNosnika(db, userId, idNosnika, idDokumentow, przypisaneTowary);

                UstawStanNosnika(db, idNosnika, userId);

                // Document states change only when ids are given. Their status logs are passed
                // back through zmiany.
                if (idDokumentow != null && idDokumentow.Any())
                {
                    ZmienStanWydania(db, idDokumentow, stanDocelowy, 0, userId, out List<LogZmianyStatusu> zmianyDokumentow);

                    if (zmianyDokumentow.Any())
                    {
                        zmiany.AddRange(zmianyDokumentow);
                    }
                }

                // One SaveChanges commits the carrier contents, the carrier state and the document
                // states together.
                db.SaveChanges();
            }
        }

        public void AktualizujStanyNosnikow(List<PrzekazywanyStanNosnika> nosniki, int idUsera)
        {
            // An empty or null list throws, unlike the read methods, which return empty lists.
            if (nosniki == null || !nosniki.Any())
            {
                throw new ArgumentException("Brak nośników do aktualizacji");
            }

            using (var db = new FbDbContext(_connString))
            {
                foreach (var nosnik in nosniki)
                {
                    nadpiszStanNosnika(db, idUsera, nosnik.IdNosnika, nosnik.GetIdDokumentow(), nosnik.Towary);
                }
                // All carriers are rewritten on one context and saved in a single SaveChanges.
                db.SaveChanges();
            }
        }

        #endregion nosniki
    }
}

/*
 * Reads and writes rows in a Firebird database through an EF Core context, covering warehouse
 * verifications and their scans, print definitions, an assigned waybill number with its parcel
 * numbers, and waybill data for listing or cancelling. Every method except
 * AktualizujPrzydzielenieNumeru and ZapiszNumerListu opens its own FbDbContext from _connString
 * and disposes it before returning. Among those, each method that writes calls SaveChanges exactly
 * once. The two waybill-number methods instead change a context the caller passes in and never
 * save it. Print definitions are versioned rather than changed in place: editing or deleting sets
 * CzyAktywny to "0" and editing also adds a new row, so the list and report-id readers return only
 * rows whose CzyAktywny is "1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.EntityFrameworkCore.Firebird;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using Microsoft.Extensions.Logging;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository,
        IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych,
        IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza,
        IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore,
        IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId,
        IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier,
        IHistoriaPharmalink, IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        #region INotowanieWeryfikacji

        /// <summary>
        /// Overwrites the status and assigned operator of one verification row and stamps the
        /// modification. Throws if the id is not positive or no row has it. The assigned operator
        /// is stored in IdUzytkownika, while the acting user is stored in IdUzytMod.
        /// </summary>
        public void NadpiszWeryfikacje(long idWeryfikacji, StatusWeryfikacjiObiektu status, int idPrzypisanegoOperatora, int idUzytkownika)
        {
            if (idWeryfikacji <= 0)
                throw new ArgumentOutOfRangeException(nameof(idWeryfikacji));

            using (FbDbContext db = new FbDbContext(_connString))
            {
                MagWeryfikacja weryfikacjaWDb = db.MagWeryfikacja.FirstOrDefault(x => x.Id == idWeryfikacji);
                if (weryfikacjaWDb == null)
                    throw new Exception($"Nie znaleziono danych weryfikacji o id: {idWeryfikacji}");

                weryfikacjaWDb.DataModyfikacji = DateTime.Now;
                weryfikacjaWDb.IdUzytMod = idUzytkownika;
                // The enum is stored in the column as its short value.
                weryfikacjaWDb.Status = (short)status;
                weryfikacjaWDb.IdUzytkownika = idPrzypisanegoOperatora;
                // Update on an entity the context already tracks marks every property as modified,
                // so the whole row is written back.
                db.MagWeryfikacja.Update(weryfikacjaWDb);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Replaces the full set of scans for a verification: every existing row with that IdWer is
        /// removed and the converted list is added. The null check runs before the id check, so a
        /// null list with a bad id reports the list.
        /// </summary>
        public void NadpiszSkanyWeryfikacji(long idWeryfikacji, List<SkanWeryfikacji> skany, int idUzytkownika)
        {
            if (skany == null)
                throw new ArgumentNullException(nameof(skany));

            if (idWeryfikacji <= 0)
                throw new ArgumentOutOfRangeException(nameof(idWeryfikacji));

            using (FbDbContext db = new FbDbContext(_connString))
            {
                // The rows are loaded first because RemoveRange needs tracked entities.
                var skanyWDb = db.MagWeryfikacjaSkan.Where(x => x.IdWer == idWeryfikacji).ToList();
                if (skanyWDb.Any())
                    db.MagWeryfikacjaSkan.RemoveRange(skanyWDb);

                // An empty list only deletes, which leaves the verification with no scans at all.
                if (skany.Any())
                {
                    var skanyDoDB = MagWeryfikacjaSkanKonwerter.DoListyRekordow(skany, idWeryfikacji, idUzytkownika);
                    db.MagWeryfikacjaSkan.AddRange(skanyDoDB);
                }

                // Removals and insertions are written by this single SaveChanges, so nothing is
                // saved unless both have been queued.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Hard-deletes a verification together with its scans. If the verification row is missing
        /// it throws, and any scans carrying that IdWer stay untouched.
        /// </summary>
        public void UsunWeryfikacje(long idWeryfikacji)
        {
            if (idWeryfikacji <= 0)
                throw new ArgumentOutOfRangeException(nameof(idWeryfikacji));

            using (FbDbContext db = new FbDbContext(_connString))
            {
                var weryfikacjeWDb = db.MagWeryfikacja.FirstOrDefault(x => x.Id == idWeryfikacji);
                if (weryfikacjeWDb == null)
                    throw new Exception($"Nie znaleziono weryfikacji o id: {idWeryfikacji}");

                // Remove and RemoveRange only mark the entities; the deletes are issued at
                // SaveChanges, in an order EF chooses.
                db.MagWeryfikacja.Remove(weryfikacjeWDb);

                var skanyWDb = db.MagWeryfikacjaSkan.Where(x => x.IdWer == idWeryfikacji).ToList();
                if (skanyWDb.Any())
                    db.MagWeryfikacjaSkan.RemoveRange(skanyWDb);

                db.SaveChanges();
            }
        }

        #endregion

        #region IDefinicjeWydrukowRepository

        /// <summary>
        /// Returns lightweight references for the active definitions of the given kind and source.
        /// The enums are compared as short column values, and the result is an empty list when
        /// nothing matches.
        /// </summary>
        public List<ReferencjaDefinicjiWydruku> GetReferencjeWydrukow(RodzajDefinicjiWydruku rodzaj, Zrodlo zrodlo)
        {
            List<ReferencjaDefinicjiWydruku> referencje = new List<ReferencjaDefinicjiWydruku>();
            using (FbDbContext db = new FbDbContext(_connString))
            {
                // ToList runs the query first, so the converter works on loaded entities in memory
                // and is not translated into SQL.
                foreach (var definicja in db.WydrukDefinicja.Where(x => x.CzyAktywny == "1" && x.Zrodlo == (short)zrodlo && x.Rodzaj == (short)rodzaj).ToList())
                {
                    ReferencjaDefinicjiWydruku referencja = DefinicjaWydrukuKonwerter.GetReferencja(definicja);
                    referencje.Add(referencja);
                }
            }
            return referencje;
        }

        /// <summary>
        /// Same filter as GetReferencjeWydrukow, but each row is converted into a full definition
        /// instead of a reference.
        /// </summary>
        public List<DefinicjaWydruku> GetDefinicjeWydrukow(RodzajDefinicjiWydruku rodzaj, Zrodlo zrodlo)
        {
            List<DefinicjaWydruku> referencje = new List<DefinicjaWydruku>();
            using (FbDbContext db = new FbDbContext(_connString))
            {
                foreach (var definicja in db.WydrukDefinicja.Where(x => x.CzyAktywny == "1" && x.Zrodlo == (short)zrodlo && x.Rodzaj == (short)rodzaj).ToList())
                {
                    DefinicjaWydruku referencja = DefinicjaWydrukuKonwerter.Get(definicja);
                    referencje.Add(referencja);
                }
            }
            return referencje;
        }

        /// <summary>
        /// Finds the active definition for a report id. If several active rows share idRaportu,
        /// ordering by Id descending makes FirstOrDefault return the one with the largest Id. For
        /// example, with active ids 4 and 9, row 9 is returned. Returns null when none is active.
        /// </summary>
        public DefinicjaWydruku GetDefinicjeWydrukow(string idRaportu)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var definicje = db.WydrukDefinicja.OrderByDescending(x => x.Id).FirstOrDefault(x => x.CzyAktywny == "1" && x.IdRaportu == idRaportu);

                if (definicje == null)
                    return null;

                return DefinicjaWydrukuKonwerter.Get(definicje);
            }
        }

        /// <summary>
        /// Looks up by primary key without checking CzyAktywny, so versions deactivated by an edit
        /// or delete are still returned.
        /// </summary>
        public DefinicjaWydruku GetDefinicjeWydrukow(int id)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var definicje = db.WydrukDefinicja.FirstOrDefault(x => x.Id == id);

                if (definicje == null)
                    return null;

                return DefinicjaWydrukuKonwerter.Get(definicje);
            }
        }

        #endregion

        #region IEdycjaDefinicjiWydrukuRepository

        /// <summary>
        /// Soft delete: the row stays in the table, marked inactive and stamped with the user and
        /// time. It disappears from the active-only readers but can still be read by id.
        /// </summary>
        public void UsunDefinicjeWydruku(int id, int idUzytkownika)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var definicja = db.WydrukDefinicja.FirstOrDefault(x => x.Id == id);
                definicja.CzyAktywny = "0";
                definicja.DataModyfikacji = DateTime.Now;
                definicja.IdUzytMod = idUzytkownika;
                db.WydrukDefinicja.Update(definicja);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The converter builds the new row from the save model and the user id, and the row is
        /// inserted as it comes.
        /// </summary>
        public void DodajDefinicjeWydruku(DefinicjaWydrukuZapis definicja, int idUzytkownika)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var zapis = DefinicjaWydrukuKonwerter.Get(definicja, idUzytkownika);
                db.WydrukDefinicja.Add(zapis);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Edits by versioning. The current row is marked inactive and a new row built from
        /// definicja is added, both in one SaveChanges, so the old content stays readable by its
        /// id.
        /// </summary>
        public void EdytujDefinicjeWydruku(DefinicjaWydruku definicja, int idUzytkownika)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var stara = db.WydrukDefinicja.FirstOrDefault(x => x.Id == definicja.Id);
                stara.CzyAktywny = "0";
                stara.DataModyfikacji = DateTime.Now;
                stara.IdUzytMod = idUzytkownika;
                db.WydrukDefinicja.Update(stara);

                var nowa = DefinicjaWydrukuKonwerter.Get(definicja, idUzytkownika);
                db.WydrukDefinicja.Add(nowa);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Writes the assigned waybill number and the parcel numbers into the caller's context
        /// without saving. The caller must call SaveChanges for the waybill changes, the
        /// status-history row and the parcel updates to reach the database. Throws
        /// InvalidOperationException when the waybill id does not exist.
        /// </summary>
        public void AktualizujPrzydzielenieNumeru(FbDbContext db, int idListu, StanPrzydzieleniaNumeruListu stan, int idUzytkownika)
        {
            ZapiszNumerListu(db, idListu, stan.NumerListu, idUzytkownika);

            // When Podpaczki is null or empty, only the waybill number and status are updated and
            // the parcel rows are left as they are.
            if (!(stan.Podpaczki is null) && stan.Podpaczki.Any())
            {
                // Loads every parcel row of this waybill in id order, the order the parcels were
                // saved and sent in, and each one takes the number from the same position in
                // stan.Podpaczki. Rows past the end of Podpaczki keep their values; extra
                // Podpaczki entries are ignored.
                var list_paczki = db.ListPaczka.Where(x => x.IdList == idListu).OrderBy(x => x.Id).ToList();
                for (int i = 0; i < list_paczki.Count && i < stan.Podpaczki.Count; ++i)
                {
                    var paczka = list_paczki[i];
                    paczka.Numer = stan.Podpaczki[i].NumerPodpaczki;
                    // Besides its number, each parcel also receives the operator-side identifier
                    // from the matching Podpaczki entry.
                    paczka.IdOperatora = stan.Podpaczki[i].IdentyfikatorOperatora;
                }
            }
        }

        /// <summary>
        /// Sets the number, the modification stamp and the Wygenerowane status on the tracked
        /// waybill, and queues one status-change history row for it.
        /// </summary>
        void ZapiszNumerListu(FbDbContext db, int idListu, string numerListu, int idUzytkownika)
        {
            var dbList = db.List.FirstOrDefault(x => x.Id == idListu);
            if (dbList == null)
            {
                throw new InvalidOperationException($"Brak listu o identyfikatorze: {idListu}");
            }

            dbList.NumerLp = numerListu;
            dbList.IdUzytMod = idUzytkownika;
            // The same timestamp is reused for the status update and occurrence dates, so all
            // three carry an identical value.
            dbList.DataModyfikacji = DateTime.Now;

            dbList.SymbolStatusu = StatusAplikacji.Wygenerowane.ToString();
            // The description is derived from the same status value that was stored as the symbol
            // just above.
            dbList.StatusOpis = StatusAplikacji.Wygenerowane.GetOpisAlboWartosc();
            dbList.DataAktualizacjiStatusu = dbList.DataModyfikacji;
            dbList.DataWystapieniaStatusu = dbList.DataModyfikacji;

            ListStatusZmiana zmiana = new ListStatusZmiana();
            zmiana.IdList = dbList.Id;
            zmiana.Symbol = dbList.SymbolStatusu;
            zmiana.Opis = dbList.StatusOpis;
            // DataStanu copies the waybill's DataZamkniecia as loaded, whereas DataWykrycia takes
            // the time set above.
            zmiana.DataStanu = dbList.DataZamkniecia;
            zmiana.DataWykrycia = dbList.DataAktualizacjiStatusu;
            // Add only queues the history row; it is saved by the caller's SaveChanges together
            // with the waybill changes.
            db.ListStatusZmiana.Add(zmiana);
        }

        #endregion

        #region IPobieranieNadan

        /// <summary>
        /// Returns the active waybills of one source, or an empty list when none match. Only the
        /// IdExt filter runs in SQL. Every row with that IdExt is loaded, and the active flag, PMS
        /// kind, PMS number and database name are then checked in memory.
        /// </summary>
        public List<DaneListu> PobierzDaneListow(DaneZrodla zrodlo)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var wszystkieDane = db.List.Where(x => x.IdExt == zrodlo.Id).ToList();
                if (wszystkieDane == null || !wszystkieDane.Any())
                    return new List<DaneListu>();

                var relewantneDane = wszystkieDane.Where(x =>
                            x.Aktywny == KonwertujFlageBool(true)
                            && x.Pms == (short)zrodlo.Rodzaj
                            && x.NumerPms == zrodlo.Numer
                            && x.NazwaBazy == zrodlo.NazwaBazy)
                        .ToList(); ;
                if (relewantneDane == null || !relewantneDane.Any())
                    return new List<DaneListu>();

                return ListKonwerter.NaDaneListu(relewantneDane);
            }
        }

        #endregion

        #region IBazaPobierzDaneListuDoAnulowania

        /// <summary>
        /// Returns the id, number, export method and account GUID of a waybill for cancelling, or
        /// null when no row has that id.
        /// </summary>
        public DaneListuDoAnulowania PobierzDaneListuDoAnulowania(int idListu)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var daneWDB = db.List.FirstOrDefault(x => x.Id == idListu);
                if (daneWDB == null)
                    return null;

                var daneWModelu = new DaneListuDoAnulowania()
                {
                    Id = daneWDB.Id,
                    NumerListu = daneWDB.NumerLp,
                    MetodaEksportu = (MetodaEksportuEnum)(daneWDB.MetodaEksportu.HasValue ? daneWDB.MetodaEksportu.Value : 0)
                };

                daneWModelu.GuidKonta = daneWDB.GuidKonta;
                return daneWModelu;
            }
        }

        #endregion

    }
}

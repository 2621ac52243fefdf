/*
 * Persistence methods for warehouse issue documents and the rows hanging off them: positions,
 * packaging, label references, carrier links and per-location stock records, with EF Core as the
 * data layer. Every method opens its own FbDbContext from _connString, validates arguments, loads
 * the rows it needs, changes them and commits with one SaveChanges call, so calls share no state
 * beyond the connection string. Packaging and positions are handled as replace-all: old rows are
 * removed and new ones added in the same save. The synchronization columns form a small cycle:
 * UstawWydanieDoSynchronizacji marks a document, PobierzStanSynchronizacji reports the flags, and
 * ResetujStanSynchronizacji records the outcome only while the document is still in the expected
 * state.
 */
using Microsoft.EntityFrameworkCore;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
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
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;


namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier, IHistoriaPharmalink, IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        #region METODY PUBLICZNE

        /// <summary>
        /// Metoda Zapisuje opakowania paczki.
        /// </summary>
        /// <param name="idWydania">Identyfikator wydania do zapisania opakowań.</param>
        /// <param name="opakowania">Lista opakowań do zapisania w bazie.</param>
        public void ZapiszOpakowania(long idWydania , List<OpakowanieWydania> opakowania)
        {
            if(opakowania == null)
            {
                throw new ArgumentNullException("opakowania");
            }
            if(idWydania <= 0)
            {
                throw new ArgumentOutOfRangeException("idWydania");
            }

            // The delete of old packaging and the insert of the new list are committed by the
            // single SaveChanges below, so the stored set is replaced as a whole. For example, 3
            // stored rows and a 2-item list leave exactly 2 rows; an empty list leaves none.
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                //usuwamy dotychczas zapisane opakowania wydania
                List<MagWydaniaOpakowania> istniejaceOpakowania = dbContext.MagWydaniaOpakowania.Where(x => x.IdWydania == idWydania).ToList();

                if (istniejaceOpakowania.Any())
                {
                    dbContext.MagWydaniaOpakowania.RemoveRange(istniejaceOpakowania);
                }

                // An empty list is allowed and simply skips the insert, which turns this call into
                // "clear all packaging for the issue".
                if (opakowania.Any())
                {
                    //przygotowujemy listę opakowań do zapisania
                    List<MagWydaniaOpakowania> opakowaniaEF = MagWydaniaOpakowaniaKonwerter.DoBazy(opakowania, idWydania);

                    dbContext.MagWydaniaOpakowania.AddRange(opakowaniaEF);
                }
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Pobiera przypisane opakowania do sztuk stanowiących paczkę.
        /// </summary>
        /// <param name="idWydania">Identyfikator wydania.</param>
        /// <returns>Pobiera listę opakowań.</returns>
        public List<OpakowanieWydania> PobierzOpakowaniaDokumentu(long idWydania)
        {
            if (idWydania <= 0)
            {
                throw new ArgumentOutOfRangeException("idWydania");
            }

            List<OpakowanieWydania> result;
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                // Returns whatever the converter builds from the matching rows; with no rows for
                // the id the query yields an empty list rather than null being checked here.
                List<MagWydaniaOpakowania> opakowaniaBaza = dbContext.MagWydaniaOpakowania.Where(x => x.IdWydania == idWydania).ToList();

                result = MagWydaniaOpakowaniaKonwerter.ZBazy(opakowaniaBaza);
            }
            return result;
        }
        /// <summary>
        /// Metoda Pobiera listę numerów listów przyporządkowanych dla danego dokumentu magazynowego.
        /// </summary>
        /// <param name="idWydania">Identyfikator dokumentu magazynowego.</param>
        /// <returns>Pobiera listę referencji utworzonych w systemie ShipX.</returns>
        public List<ReferencjaListuWydania> PobierzListyDokumentu(long idWydania)
        {
            if(idWydania <= 0)
            {
                throw new ArgumentOutOfRangeException("idWydania");
            }

            List<ReferencjaListuWydania> result;
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                // Rows are filtered by IdWydania in the database and converted as one list; an
                // issue with no labels gives the converter an empty list.
                result = MagWydaniaListKonwerter.ZBazyLista(dbContext.MagWydaniaList.Where(x => x.IdWydania == idWydania).ToList());
            }
            return result;
        }
        /// <summary>
        /// Metoda Zmienia się magazynie dostawcy ilość towaru w podanym miejscu na zero na podstawie wartości wski.
        /// </summary>
        /// <param name="idZrodla">Wartość EAN</param>
        /// <param name="idTowaru">Identyfikator towaru w rodzimym magazynie</param>
        /// <param name="lokalizacja">Miejsce w magazynie</param>
        public void ZglosBrakTowaruWLokalizacji(string idZrodla, string idTowaru, string lokalizacja)
        {
            if (string.IsNullOrWhiteSpace(lokalizacja))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", "lokalizacja");
            }
            if (string.IsNullOrWhiteSpace(idTowaru))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", "idTowaru");
            }
            if (string.IsNullOrWhiteSpace(idZrodla))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", "idZrodla");
            }
            
            // Upsert keyed by product, location and source id: an existing matching record is
            // zeroed, otherwise a new zero-stock record is created, and both paths end in the same
            // SaveChanges.
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                //pobieramy listę powiązań po tym samym towarze i kodem kreskowym
               MagTowarStan towarStan = dbContext.MagTowarStan.Where(x=>x.IdTowaruExt == idTowaru)
                                                              .ToList()
                                                              .FirstOrDefault(x=>x.Miejsce == lokalizacja && x.IdZrodla == idZrodla);
                //jeżeli znajdziemy to tylko aktualizujemy
               if (towarStan != null)
               {
                   // Both the timestamp and the zero stock are written, so the record shows when
                   // the shortage was reported.
                   towarStan.Data = DateTime.Now;
                   towarStan.Stan = 0.0M;

                   dbContext.MagTowarStan.Update(towarStan);
               }
               else
               {
                   MagTowarStan nowyStan = new MagTowarStan();
                   nowyStan.IdZrodla = idZrodla;
                   nowyStan.IdTowaruExt = idTowaru;
                   nowyStan.Miejsce = lokalizacja;
                   nowyStan.Data = DateTime.Now;
                   nowyStan.Stan =  0.0M;

                   dbContext.MagTowarStan.Add(nowyStan);
               }

               dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Aktualizuje dokument magazynowy i wszystkie pozycje dokumentu.
        /// </summary>
        /// <param name="id">Identyfikator dokumentu</param>
        /// <param name="dokument">Dokument do aktualizacji</param>
        /// <param name="pozycje">Pozycje dokumentu do aktualizacji</param>
        public void AktualizujDokumentMagazynowy(long id, DokumentZeZrodla dokument, List<PozycjaDokumentuZeZrodla> pozycje, int idUzytkownika)
        {
            // A null dokument is not checked here; its Id is read in the ERP-id comparison below.
            if (id <= 0)
            {
                throw new ArgumentException("Nie podano id dokumentu do aktualizacji");
            }

            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                // The stored document must exist and must carry the same external ERP id as the
                // incoming version; either mismatch aborts before anything is changed or saved.
                MagWydania wydanie = dbContext.MagWydania.FirstOrDefault(x=>x.Id == id);

                if (wydanie == null)
                {
                    throw new Exception(string.Format("Nie znaleziono w bazie programu dokumentu o id: {0}",id));
                }
                else if (wydanie.IdDokExt != dokument.Id)
                {
                    throw new Exception("Zapisany identyfikator ERP: " + wydanie.IdDokExt + " jest różny od identyfikatora nowej wersji dokumentu: " + dokument.Id);
                }

                //pobieramy pozycje dokumentu dla usunięcia
                List<MagWydaniaPozycje> bazaPozycje = dbContext.MagWydaniaPozycje.Where(x => x.IdDok == id).ToList();

                wydanie.IdUzytMod = idUzytkownika;
                wydanie.DataModyfikacji = DateTime.Now;
                // Version is a nullable short: a stored 3 becomes 4, while a null stays null
                // because lifted arithmetic on null yields null.
                wydanie.Wersja = (short?)(wydanie.Wersja + 1);

                // The converter receives both the header and the new positions, so header fields
                // derived from positions are refreshed together with the audit fields set above.
                MagWydaniaKonwerter.UzupelnijDanymiDokumentu(wydanie, dokument, pozycje);

                //usuwamy pozycje jeżeli istnieją
                if (bazaPozycje.Any())
                {
                    dbContext.MagWydaniaPozycje.RemoveRange(bazaPozycje);
                }

                //jeżeli pozycje istnieją to dodajemy je do dokumentu
                if (pozycje != null && pozycje.Any())
                {
                    List<MagWydaniaPozycje> pozycjeDokumentu = MagWydaniaPozycjeKonwerter.ZPozycjiDokumentu(pozycje, wydanie.Id);

                    dbContext.MagWydaniaPozycje.AddRange(pozycjeDokumentu);
                }

                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Zmienia się wydaniach wszystkie scenariusze na podstawie identyfikatorów dokumentów i identyfikatora wydania.
        /// </summary>
        /// <param name="idDokumentu">Lista identyfikatorów dokumentu</param>
        /// <param name="nowyId">Nowy identyfikator powiązania</param>
        /// <param name="idUzytkownika">Identyfikator użytkownika</param>
        public void AktualizujScenariuszWydania(List<long> idDokumentu, int nowyId, int idUzytkownika)
        {
            // Ids are matched against MagWydania.Id; ids with no row are skipped silently, and the
            // call fails only when none of them exist.
            if(idDokumentu.Count == 0)
            {
                throw new ArgumentException("Value cannot be an empty collection.", "idDokumentu");
            }

            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                List<MagWydania> wydania = dbContext.MagWydania.Where(x => idDokumentu.Contains(x.Id)).ToList();

                if(wydania == null || wydania.Any() == false)
                {
                    throw new Exception("Nie znaleziono żadnych wydań, które mają być zmienione");
                }

                // Each matched issue gets the same scenario id plus the modifying user and
                // timestamp; all updates are committed together by one SaveChanges.
                foreach (MagWydania wydanie in wydania)
                {
                    wydanie.DataModyfikacji = DateTime.Now;
                    wydanie.IdUzytMod = idUzytkownika;
                    wydanie.IdScenariusza = nowyId;
                    dbContext.MagWydania.Update(wydanie);
                }
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Usuwa wszystkie informacje o istniejącym wydaniu. Usuwa wydanie, pozycje dokumentu, powiązania z nośnikami.
        /// </summary>
        /// <param name="id">Identyfikator dokumentu do usunięcia</param>
        public void UsunDokumentMagazynowy(long id)
        {
            if (id <= 0)
            {
                throw new ArgumentException("Brak podanego id wydania do usunięcia");
            }

            // Removes the header, its positions and its carrier links (MagNosnik2Dok) in one
            // SaveChanges, so the three deletions are committed together.
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                //usuwamy dokument
                var wydanie = dbContext.MagWydania.First(x => x.Id == id);
                dbContext.MagWydania.Remove(wydanie);

                var pozycje = dbContext.MagWydaniaPozycje.Where(x => x.IdDok == id).ToList();
                if (pozycje.Any())
                {
                    dbContext.MagWydaniaPozycje.RemoveRange(pozycje);
                }

                var wyniki = dbContext.MagNosnik2Dok.Where(x => x.IdDokumentu == id).ToList();
                if (wyniki.Any())
                {
                    dbContext.MagNosnik2Dok.RemoveRange(wyniki);
                }

                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Usuwa dokumenty wraz z ich pozycjami
        /// </summary>
        /// <param name="idWydan">Identyfikatory wydań do usunięcia z bazy</param>
        public void UsunDokumentyMagazynowe(List<long> idWydan)
        {
            if (idWydan == null || idWydan.Any() == false)
            {
                throw new ArgumentException("Nie podano identyfikatorów wydań do usunięcia.");
            }

            // Batch variant of UsunDokumentMagazynowy: ids that have no header row are ignored,
            // and their positions or carrier links, if any, are still removed because those
            // queries filter only by the id list.
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                List<MagWydania> usuwaneWydania = dbContext.MagWydania.Where(x => idWydan.Contains(x.Id)).ToList();

                dbContext.MagWydania.RemoveRange(usuwaneWydania);

                var pozycjeWydania = dbContext.MagWydaniaPozycje.Where(x=>idWydan.Contains(x.IdDok)).ToList();
                
                if (pozycjeWydania.Any())
                {
                    dbContext.MagWydaniaPozycje.RemoveRange(pozycjeWydania);
                }

                List<MagNosnik2Dok> powiazania = dbContext.MagNosnik2Dok.Where(x=>idWydan.Contains(x.IdDokumentu)).ToList();

                if (powiazania.Any())
                {
                    dbContext.MagNosnik2Dok.RemoveRange(powiazania);
                }
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Metoda Pobiera informację do syncrhonizacji dla wszystkich dokumentów
        /// </summary>
        /// <param name="idDokumentow">Identyfikatory dokumentów do pobrania informacji</param>
        /// <returns>Zwraca informacje do synchronizacji</returns>
        public List<DaneSynchronizacji> PobierzStanSynchronizacji(List<long> idDokumentow)
        {
            // A null list is an error, but an empty list returns an empty result without opening a
            // database context.
            if (idDokumentow == null)
            {
                throw new ArgumentNullException("idDokumentow");
            }

            if (!idDokumentow.Any())
            {
                return new List<DaneSynchronizacji>();
            }

            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                List<DaneSynchronizacji> wyniki = new List<DaneSynchronizacji>();

                // The ids are passed to PodzielNaGrupy with 1500 and each resulting group is
                // queried separately, which keeps the Contains list, translated to an IN clause,
                // to the size of one group per query.
                List<GrupaIdentyfikatorowLong> grupy = idDokumentow.PodzielNaGrupy(1500);

                foreach (GrupaIdentyfikatorowLong grupa in grupy)
                {
                    List<MagWydania> dokumenty = dbContext.MagWydania.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList();

                    // Groups with no matching documents add nothing; ids without a stored document
                    // are simply absent from the result, so callers cannot assume one entry per
                    // requested id.
                    if (dokumenty == null || dokumenty.Any() == false)
                    {
                        continue;
                    }

                    // CzyDoSynchronizacji is true only when SynchPms equals FirebirdBool.TRUE, the
                    // value set by UstawWydanieDoSynchronizacji; a null SynchData is reported as
                    // DateTime.MinValue.
                    List<DaneSynchronizacji> czescWynikow = dokumenty.Select(x => new DaneSynchronizacji()
                    {
                        IdDokumentu = x.Id,
                        CzyDoSynchronizacji = x.SynchPms == DorvaTor.ModelSTD.COMMON.FirebirdBool.TRUE,
                        DataPrzetworzenia = x.SynchData ?? DateTime.MinValue,
                        Informacja = x.SynchInfo
                    }).ToList();

                    wyniki.AddRange(czescWynikow);
                }
                return wyniki;
            }
        }
        /// <summary>
        /// Metoda Resetuje stan synchronizacji dokumentu
        /// </summary>
        /// <param name="id">Identyfikator dokumentu do resetu.</param>
        /// <returns>Informację czy udało się zresetować dokument.</returns>
        public bool ResetujStanSynchronizacji(long id, StanDokumentu resetowanyStan, int idUzytkownika, bool czyPoprawny, String info)
        {
            // Non-positive ids are rejected before any database access.
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }

            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                MagWydania dokument = dbContext.MagWydania.FirstOrDefault(x => x.Id == id);

                if (dokument == null)
                {
                    throw new Exception(String.Format("Nie znaleziono w bazie wydania od id: {0}", id));
                }
                else if ((short)resetowanyStan != dokument.Stan)
                {
                    return false;
                }

                // The entity was loaded by this context and is tracked, so these assignments are
                // persisted by SaveChanges without an explicit Update call.
                dokument.DataModyfikacji = DateTime.Now;
                dokument.IdUzytMod = idUzytkownika;
                // A successful run stores FirebirdBool.FALSE, which PobierzStanSynchronizacji
                // reports as not waiting for synchronization; an unsuccessful run stores "B",
                // which is likewise not TRUE.
                dokument.SynchPms = czyPoprawny ? FirebirdBool.FALSE : "B";
                dokument.SynchData = DateTime.Now;
                // The info text goes through Przytnij with 250 before being stored in SynchInfo.
                dokument.SynchInfo = info.Przytnij(250);

                dbContext.SaveChanges();

                return true;
            }
        }
        /// <summary>
        /// Metoda Ustawia wydanie do synchronizajci.
        /// </summary>
        /// <param name="idDokumentu">Identyfikator wydania</param>
        /// <param name="idUzytkownika">Identyfikator użytkownika, który zmienił wydanie</param>
        public void UstawWydanieDoSynchronizacji(long idDokumentu, int idUzytkownika)
        {
            // Puts the document back into the queue: SynchPms becomes TRUE, the date is set to
            // DateTime.MinValue and the info is cleared, so a later PobierzStanSynchronizacji
            // reports it as pending with no processing date.
            if (idDokumentu <= 0)
            {
                throw new ArgumentOutOfRangeException("idDokumentu");
            }

            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                MagWydania dokument = dbContext.MagWydania.FirstOrDefault(x => x.Id == idDokumentu);

                // Unlike ResetujStanSynchronizacji, no document state is checked; any existing
                // issue can be marked, and only a missing id throws.
                if (dokument == null)
                {
                    throw new Exception(String.Format("Brak dokumentu o id: {0}", idDokumentu));
                }

                dokument.IdUzytMod = idUzytkownika;
                dokument.DataModyfikacji = DateTime.Now;
                dokument.SynchData = DateTime.MinValue;
                dokument.SynchInfo = String.Empty;
                dokument.SynchPms = FirebirdBool.TRUE;

                dbContext.MagWydania.Update(dokument);

                dbContext.SaveChanges();
            }
        }
        #endregion
    }
}

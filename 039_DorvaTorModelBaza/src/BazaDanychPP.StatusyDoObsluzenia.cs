/*
 * Reads and writes status hand-off records, soft-deletes shipment lists and builds Czech Logistic
 * list views from a Firebird database through EF Core. Each public method opens its own
 * FbDbContext on _connString and disposes it before returning, so no tracked entities outlive a
 * call. PobierzStatusyDoObsluzenia gathers status changes, the active source states of the
 * affected lists and earlier hand-off attempts for one mechanism. OznaczStatusJakoObsluzony
 * records one attempt, and UsunDaneObsluzenia deletes attempts by id. The Czech Logistic readers
 * join the general List row with its CzechLogisticList row by the same Id and fill the result
 * through the converter classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.EntityFrameworkCore.Firebird;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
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
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN;
using System.Linq.Expressions;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP: IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania,
        IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza,
        IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore,
        IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier,
        IHistoriaPharmalink,IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        public DaneDoObslugiStatusow PobierzStatusyDoObsluzenia(DateTime dataOd, MechanizmObslugiStatusu mechanizm)
        {
            using (FbDbContext db = new FbDbContext(_connString)) 
            {
                DaneDoObslugiStatusow dane = new DaneDoObslugiStatusow();
                // Only changes detected at or after dataOd are loaded; this same cut-off later
                // bounds the hand-off attempts, so both sets cover the same period.
                List<    DbModels.ListStatusZmiana > zmiany = db.ListStatusZmiana.Where(x=>x.DataWykrycia.Value >= dataOd).ToList();

                // With no changes, the freshly constructed dane is returned, and neither source
                // states nor hand-off attempts are queried.
                if (zmiany.Any() == false)
                    return dane;

                dane.Statusy= ListStatusZmianaKonwerter.Konwertuj(  zmiany) ;
                // Distinct keeps each list id once even when a list has several status changes, so
                // its source states are not fetched twice.
                var idListow = zmiany.Select(x => x.IdList).Distinct().ToList();

                List<DbModels.ZrodloStan> zrodla = new List<DbModels.ZrodloStan>();

                // The ids go to PodzielNaGrupy with 1500 as its argument, and one query runs per
                // group, so no single Contains filter gets the whole id list.
                foreach (var grupa in idListow.PodzielNaGrupy(1500))
                {
                    // Only source states whose CzyAktywny column equals KonwertujFlageBool(true)
                    // are kept; inactive rows for the same lists are ignored.
                    var faktyczne = db.ZrodloStan.Where(x => grupa.Identyfikatory.Contains((long)x.IdList) && x.CzyAktywny == KonwertujFlageBool(true)  ).ToList();

                    if (faktyczne.Any())
                    {
                        zrodla.AddRange(faktyczne);
                    }
                }

                dane.Zrodla = ZrodloStanKonwerter.Konwertuj(  zrodla);
                // Attempts are filtered by mechanism and attempt date only, not by the loaded
                // change ids, so they may include attempts for changes outside zmiany.
                var obslugi = db.ListStatusPrzekaz.Where(x => x.IdMechanizmu == (short)mechanizm && x.DataProby.Value >= dataOd).ToList();
                dane.Obslugi = ListStatusPrzekazKonwerter.Konwertuj(  obslugi);
                return dane;
            }


        }
        public void OznaczStatusJakoObsluzony(StanObslugiStatusuZapis stanDoZapisu)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                var nowyZapis = new DbModels.ListStatusPrzekaz();
                nowyZapis.IdZmiany = stanDoZapisu.IdZmianyStatusu;
                nowyZapis.IdZrodloStan = stanDoZapisu.IdZrodloStan;
                nowyZapis.IdMechanizmu = (short)stanDoZapisu.Mechanizm;
                nowyZapis.Wiadomosc = stanDoZapisu.Wiadomosc;
                // DataProby takes local time from DateTime.Now, which is the clock that dataOd is
                // compared against when attempts are read back.
                nowyZapis.DataProby = DateTime.Now;
                nowyZapis.CzyPrzekazano = KonwertujFlageBool(stanDoZapisu.CzySukces) ;

                // DataPrzekazania is filled only on success and then equals DataProby exactly; a
                // failed attempt leaves it unset and stores only the message and the flag.
                if (stanDoZapisu.CzySukces)
                {
                    nowyZapis.DataPrzekazania = nowyZapis.DataProby;
                }

                db.ListStatusPrzekaz.Add(nowyZapis);

                db.SaveChanges();
            }

        }
        public void UsunDaneObsluzenia(  List<long> idObsluzen)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                // A null or empty list returns without touching the database, although the context
                // has already been created.
                if (idObsluzen == null || idObsluzen.Any() == false)
                {
                    return;
                }

                // The ids are processed in slices of 1500: with 3200 ids, i takes 0, 1500 and
                // 3000, and the slices hold 1500, 1500 and 200 ids.
                for (int i = 0; i < idObsluzen.Count; i += 1500)
                {
                    var grupa = idObsluzen.Skip(i).Take(1500).ToList();
                    // Ids that match no row are skipped silently; only rows that are found get
                    // marked for removal.
                    foreach (var zmiana in db.ListStatusPrzekaz.Where(x=> grupa.Contains(x.Id)).ToList())
                    {
                        db.ListStatusPrzekaz.Remove(zmiana);
                    }
                }

                 // A single SaveChanges commits the removals from all slices at once, after the
                 // loop has finished.
                 db.SaveChanges();
            }
        }
        public bool UsunList(  int idListu,   int idUzytkownika)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                UsunListCmd(db, idListu, idUzytkownika);
                // The result is true only when SaveChanges reports affected rows, so an unknown
                // idListu returns false.
                return db.SaveChanges() > 0;
            }

        }
        /// <summary>
        /// Performs a soft delete on the caller's context without saving: the row stays, with
        /// Aktywny set to "0" and the modifying user and time recorded.
        /// </summary>
        private void UsunListCmd(FbDbContext db,   int idListu,   int idUzytkownika)
        {
            var list = db.List.FirstOrDefault(x => x.Id == idListu);

            if (list != null)
            {
                list.Aktywny = "0";
                list.IdUzytMod = idUzytkownika;
                list.DataModyfikacji = DateTime.Now;
            }
        }
        public ListCzechLogistic GetListCzechLogistic(  int id)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                ListCzechLogistic result = new ListCzechLogistic();

                var list = db.List.FirstOrDefault(x => x.Id == id);
                // Both rows are looked up by the same id, because the Czech Logistic row shares
                // its key with the general List row; either lookup may return null.
                var czechList = db.CzechLogisticList.FirstOrDefault(x => x.Id == id);

                // The nadanie local refers to the same object as result, so DaneNadaniaKonwerter
                // fills the DaneNadania part of result. If the ref call reassigned nadanie, result
                // would still point to the original object.
                DaneNadania nadanie = result;
                DaneNadaniaKonwerter.Uzupelnij(ref nadanie, list);
                ListCzechLogisticKonwerter.UzupenlijListu(result, czechList);
                ListCzechLogisticKonwerter.Uzupelni(result, czechList);

                return result;
            }
        }
        public List<WyswietlanyListCzechLogistic> GetListyCzechLogistic(bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // The range is widened to whole days: whatever the times passed, dataOd starts at
            // 00:00:00 and dataDo ends at 23:59:59 of its day.
            DateTime dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day,0,0,0);
            DateTime dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day,23,59,59);

            using (FbDbContext db = new FbDbContext(_connString))
            {
                // An inner join on Id drops any List without a CzechLogisticList row. Only active
                // rows of the given account exported within the range are kept.
                var query = db.List.Join(db.CzechLogisticList, listId => listId.Id, czechId => czechId.Id, (Lp, Czech) => new { Lp, Czech }).AsQueryable().Where(x => x.Lp.Aktywny == "1" &&
                x.Lp.GuidKonta == guidKonta &&
                 x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax);

                if (bezmanifestu)
                {
                    // For the manifest-less view, only lists whose NumerDwp is null, empty or
                    // whitespace remain.
                    query = query.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));
                }

                // Sorting by descending Id puts the highest ids first.
                var faktyczne = query.OrderByDescending(x => x.Lp.Id).ToList();

                if (faktyczne.Any() == false)
                {
                    return new List<WyswietlanyListCzechLogistic>();
                }


                List<WyswietlanyListCzechLogistic> lista = new List<WyswietlanyListCzechLogistic>();

                foreach (var fak in faktyczne)
                {
                    var nowy = new WyswietlanyListCzechLogistic();
                    // ID is set from the list row before the base data is filled in from that row.
                    nowy.ID = fak.Lp.Id;
                    DaneNadania podstawowe = nowy;
                    DaneNadaniaKonwerter.Uzupelnij(ref podstawowe, fak.Lp);

                    ListCzechLogisticKonwerter.UzupelnijDaneWyswietlanego(nowy, fak.Czech);
                    ListCzechLogisticKonwerter.Uzupelni(nowy, fak.Czech);

                    lista.Add(nowy);
                }

                return lista;
            }
        }
    }
}

/*
 * Reads and deletes stored settings, replaces and reads the RUCH_PUNKT rows, and finds the highest
 * shipment id exported before a cut-off day. Every method except the first opens its own
 * FbDbContext from _connString and disposes it before returning; the first works inside a context
 * the caller supplies. Rows pass through UstawieniaKonwerter and RuchPunktKonwerter, so callers
 * get model objects rather than entity rows. A missing settings record raises
 * InvalidOperationException, while a missing RUCH_PUNKT code yields null.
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
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository,
        IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe,
        IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia,
        IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore,
        IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa,
        IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier, IHistoriaPharmalink,
        IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        
        /// <summary>
        /// Filters by kind and active flag in the database, converts each matching row, then hands
        /// the list to WyborUstawienia, built from profile, user and workstation, to pick one; how
        /// it ranks candidates or treats an empty list is decided there. The context is neither
        /// created nor disposed here, so the caller owns its lifetime.
        /// </summary>
        public Ustawienie PobierzUstawienie(FbDbContext db, int idProfilu, int idUzytkownika, string stanowisko,
            RodzajUstawienia rodzaj)
        {
            // The enum is cast to short to match the column type, and inactive rows never reach
            // the selection step.
            var dbUstawienia = db.Ustawienia.Where(x => x.Rodzaj == (short) rodzaj && x.CzyAktywny == FirebirdBool.TRUE).ToList();

            var lista = new List<Ustawienie>();

            foreach (var d in dbUstawienia)
            {
                var uzytkownicyUstawienia = UstawieniaKonwerter.NaUstawienie(d);
                lista.Add(uzytkownicyUstawienia);
            }

            var wybor = new WyborUstawienia(idProfilu, idUzytkownika, stanowisko);
            return wybor.Pojedyncze(lista);
        }

        /// <summary>
        /// An id with no row throws instead of returning null, so callers must expect a record that
        /// was removed in the meantime.
        /// </summary>
        public Ustawienie PobierzUstawienie(int idRekorduUstawienia)
        {
            using (var db = new FbDbContext(_connString))
            {
                var ustawienia = db.Ustawienia.FirstOrDefault(x => x.Id == idRekorduUstawienia);
                if (ustawienia == null)
                {
                    throw new InvalidOperationException($"W bazie nie ma już ustawienia o ID = {idRekorduUstawienia}");
                }

                return UstawieniaKonwerter.NaUstawienie(ustawienia);
            }
        }

        /// <summary>
        /// Uses the same existence check as the read above; the removal is committed at once by
        /// SaveChanges on this short-lived context.
        /// </summary>
        public void UsunUstawienie(int idRekorduUstawieniaDoUsuniecia)
        {
            using (var db = new FbDbContext(_connString))
            {
                var ustawienia = db.Ustawienia.FirstOrDefault(x => x.Id == idRekorduUstawieniaDoUsuniecia);
                if (ustawienia == null)
                {
                    throw new InvalidOperationException(
                        $"W bazie nie ma już ustawienia o ID = {idRekorduUstawieniaDoUsuniecia}");
                }

                db.Ustawienia.Remove(ustawienia);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Replaces the whole stored list: every RUCH_PUNKT row except the one with ID -1 is
        /// deleted, then the converted list is inserted and saved.
        /// </summary>
        public void AktualizujLokacjePwr(List<LokacjaRuch> lokacje)
        {
            using (var db = new FbDbContext(_connString))
            {
                // ExecuteSqlCommand runs immediately and outside the change tracker, separately
                // from the SaveChanges below.
                db.Database.ExecuteSqlCommand("DELETE FROM RUCH_PUNKT WHERE ID != -1");
                var dbLokacje = RuchPunktKonwerter.Konwertuj(lokacje);
                db.RuchPunkt.AddRange(dbLokacje);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Loads every RUCH_PUNKT row with no filter or ordering and converts the whole list.
        /// </summary>
        public List<LokacjaRuch> PobierzLokacjeRuch()
        {
            using (var db = new FbDbContext(_connString))
            {
                var dbLista = db.RuchPunkt.ToList();
                return RuchPunktKonwerter.Konwertuj(dbLista);
            }
        }

        /// <summary>
        /// Matches on an exact Kod value; with no match the result is null, and if several rows
        /// share a code, which one comes first is not fixed by any ordering here.
        /// </summary>
        public LokacjaRuch PobierzLokacjeRuch(string kodPoper)
        {
            using (var db = new FbDbContext(_connString))
            {
                var dbPunkt = db.RuchPunkt.FirstOrDefault(x => x.Kod == kodPoper);
                if (dbPunkt == null)
                    return null;

                return RuchPunktKonwerter.Konwertuj(dbPunkt);
            }
        }

        public int UstalMaxIdDoDaty(int liczbaDni)
        {
            using (var db = new FbDbContext(_connString))
            {
                // DateTime.Today has no time part, so with liczbaDni = 7 the boundary is midnight
                // seven days back and anything exported on that day or later is excluded; a
                // negative count moves the boundary into the future.
                var dataGraniczna = DateTime.Today.AddDays(-1 * liczbaDni);
                Loger.Instance.ZalogujInformacje("Ustalono datę: " + dataGraniczna.ToString());
                // When no shipment was exported before the cut-off the result is 0, which
                // UsunSzczegolyListow takes as nothing to delete. Rows with no export date never
                // pass the strict comparison, so unexported shipments are not counted.
                int najblizszeListyId = db.List.Where(x => x.DataEksportu < dataGraniczna).Max(x => (int?)x.Id) ?? 0;
                // Logged before returning so the chosen boundary id can be matched with the date
                // logged above.
                Loger.Instance.ZalogujInformacje($"Ustalono id graniczne: {najblizszeListyId}");

                return najblizszeListyId;
            }
        }
    }
}

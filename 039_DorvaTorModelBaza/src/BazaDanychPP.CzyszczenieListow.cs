using System.Linq;

using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.Model.INTERFEJSY;

namespace  DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier, IHistoriaPharmalink, IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        /// <summary>
        /// Removes stored waybill details for every carrier whose record number is below
        /// idGraniczne, saving carrier by carrier, and returns the total number of rows written.
        /// </summary>
        public int UsunSzczegolyListow(int idGraniczne)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Zero returns before any query runs and is logged as "no lists below this id".
                // Negative values are not checked here and go on to run every query with that
                // bound.
                if (idGraniczne == 0)
                {
                    Loger.Instance.ZalogujInformacje($"Brak listów poniżej id: {idGraniczne}");
                    return 0;
                }
                int ret = 0;

                // The bound is exclusive. For example, idGraniczne = 1000 removes lists with Id 0
                // to 999 and keeps the list with Id 1000.
                var al = db.ApaczkaList.Where(x => x.Id < idGraniczne).ToList();
                // RemoveRange only marks the loaded rows for deletion, and nothing reaches the
                // database until the following SaveChanges. The Any check skips the call when a
                // query finds no rows.
                if (al.Any())
                    db.ApaczkaList.RemoveRange(al);
                // Child rows are matched by the list id they store, not through a join to the list
                // table. They are removed even when their list row is already gone.
                var ap = db.ApaczkaPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (ap.Any())
                    db.ApaczkaPaczka.RemoveRange(ap);
                // Each carrier is saved on its own, so a failure on a later carrier leaves the
                // earlier ones deleted. The exception then leaves the method, and the running
                // count is lost to the caller.
                ret += db.SaveChanges();

                // Some carriers have only a list table here, so their save removes nothing but
                // list rows.
                var cl = db.CzechLogisticList.Where(x => x.Id < idGraniczne).ToList();
                if (cl.Any())
                    db.CzechLogisticList.RemoveRange(cl);
                ret += db.SaveChanges();

                var dl = db.DeltaList.Where(x => x.Id < idGraniczne).ToList();
                if (dl.Any())
                    db.DeltaList.RemoveRange(dl);
                var dp = db.DeltaPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (dp.Any())
                    db.DeltaPaczka.RemoveRange(dp);

                ret += db.SaveChanges();

                var hl = db.DhlList.Where(x => x.Id < idGraniczne).ToList();
                if (hl.Any())
                    db.DhlList.RemoveRange(hl);
                var hp = db.DhlPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (hp.Any())
                    db.DhlPaczka.RemoveRange(hp);
                ret += db.SaveChanges();

                var hpl = db.DhlPsList.Where(x => x.Id < idGraniczne).ToList();
                if (hpl.Any())
                    db.DhlPsList.RemoveRange(hpl);
                var hpp = db.DhlPsPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (hpp.Any())
                    db.DhlPsPaczka.RemoveRange(hpp);
                ret += db.SaveChanges();

                var dll = db.DpdList.Where(x => x.Id < idGraniczne).ToList();
                if (dll.Any())
                    db.DpdList.RemoveRange(dll);
                // DPD rows are not saved here. They stay tracked and are written by the same
                // SaveChanges as DSV below, so DPD and DSV commit together and their counts are
                // added as one sum.
                var dpp = db.DpdPodpaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (dpp.Any())
                    db.DpdPodpaczka.RemoveRange(dpp);

                var dvp = db.DsvList.Where(x => x.Id < idGraniczne).ToList();
                if (dvp.Any())
                    db.DsvList.RemoveRange(dvp);
                // DSV keeps addresses, parcels, parties and references in separate tables. Each
                // table is filtered by the same IdList bound so all of them are cleared together
                // with the list.
                var das = db.DsvAdr.Where(x => x.IdList < idGraniczne).ToList();
                if (das.Any())
                    db.DsvAdr.RemoveRange(das);
                var dsp = db.DsvPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (dsp.Any())
                    db.DsvPaczka.RemoveRange(dsp);
                var dpod = db.DsvPodmiot.Where(x => x.IdList < idGraniczne).ToList();
                if (dpod.Any())
                    db.DsvPodmiot.RemoveRange(dpod);
                var dr = db.DsvRef.Where(x => x.IdList < idGraniczne).ToList();
                if (dr.Any())
                    db.DsvRef.RemoveRange(dr);

                // This single save covers DPD and DSV together. If it throws, neither carrier's
                // deletions are written, while every carrier saved earlier stays deleted.
                ret += db.SaveChanges();

                var el = db.EurohermesList.Where(x => x.Id < idGraniczne).ToList();
                if (el.Any())
                    db.EurohermesList.RemoveRange(el);
                ret += db.SaveChanges();

                var fl = db.FedexList.Where(x => x.Id < idGraniczne).ToList();
                if (fl.Any())
                    db.FedexList.RemoveRange(fl);
                var fp = db.FedexPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (fp.Any())
                    db.FedexPaczka.RemoveRange(fp);
                ret += db.SaveChanges();

                var gl = db.GeisList.Where(x => x.Id < idGraniczne).ToList();
                if (gl.Any())
                    db.GeisList.RemoveRange(gl);
                var gp = db.GeisPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (gp.Any())
                    db.GeisPaczka.RemoveRange(gp);
                ret += db.SaveChanges();

                // GLS CZ, GLS DE, GLS HU and GLS are held in separate tables. Each is filtered and
                // saved separately with the same bound.
                var gcl = db.GlsczList.Where(x => x.Id < idGraniczne).ToList();
                if (gcl.Any())
                    db.GlsczList.RemoveRange(gcl);
                ret += db.SaveChanges();

                var del = db.GlsDeList.Where(x => x.Id < idGraniczne).ToList();
                if (del.Any())
                    db.GlsDeList.RemoveRange(del);
                var dep = db.GlsDePaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (dep.Any())
                    db.GlsDePaczka.RemoveRange(dep);
                ret += db.SaveChanges();

                var hll = db.GlsHuList.Where(x => x.Id < idGraniczne).ToList();
                if (hll.Any())
                    db.GlsHuList.RemoveRange(hll);
                ret += db.SaveChanges();

                var gll = db.GlsList.Where(x => x.Id < idGraniczne).ToList();
                if (gll.Any())
                    db.GlsList.RemoveRange(gll);
                var gpp = db.GlsPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (gpp.Any())
                    db.GlsPaczka.RemoveRange(gpp);
                ret += db.SaveChanges();

                var inl = db.InpostList.Where(x => x.Id < idGraniczne).ToList();
                if (inl.Any())
                    db.InpostList.RemoveRange(inl);
                var inp = db.InpostPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (inp.Any())
                    db.InpostPaczka.RemoveRange(inp);
                ret += db.SaveChanges();

                var shpx = db.InpostShipxList.Where(x => x.Id < idGraniczne).ToList();
                if (shpx.Any())
                    db.InpostShipxList.RemoveRange(shpx);
                var shpxp = db.InpostShipxPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (shpxp.Any())
                    db.InpostShipxPaczka.RemoveRange(shpxp);
                ret += db.SaveChanges();

                var jl = db.JasList.Where(x => x.Id < idGraniczne).ToList();
                if (jl.Any())
                    db.JasList.RemoveRange(jl);
                // JAS documents and parcels share the JAS list's save, so they are deleted in the
                // same commit as their list.
                var jd = db.JasDok.Where(x => x.IdList < idGraniczne).ToList();
                if (jd.Any())
                    db.JasDok.RemoveRange(jd);
                var jp = db.JasPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (jp.Any())
                    db.JasPaczka.RemoveRange(jp);
                ret += db.SaveChanges();

                var ol = db.OmnisellList.Where(x => x.Id < idGraniczne).ToList();
                if (ol.Any())
                    db.OmnisellList.RemoveRange(ol);
                ret += db.SaveChanges();

                var pl = db.PaczkomatyList.Where(x => x.Id < idGraniczne).ToList();
                if (pl.Any())
                    db.PaczkomatyList.RemoveRange(pl);
                ret += db.SaveChanges();

                var pal = db.PatronList.Where(x => x.Id < idGraniczne).ToList();
                if (pal.Any())
                    db.PatronList.RemoveRange(pal);
                var pap = db.PatronPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (pap.Any())
                    db.PatronPaczka.RemoveRange(pap);
                ret += db.SaveChanges();

                var ikl = db.PekaesList.Where(x => x.Id < idGraniczne).ToList();
                if (ikl.Any())
                    db.PekaesList.RemoveRange(ikl);
                var ikp = db.PekaesPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (ikp.Any())
                    db.PekaesPaczka.RemoveRange(ikp);
                // Pekaes notifications are keyed by IdList like its parcels. All three Pekaes
                // tables are removed in one save.
                var ikpw = db.PekaesPowiadomienia.Where(x => x.IdList < idGraniczne).ToList();
                if (ikpw.Any())
                    db.PekaesPowiadomienia.RemoveRange(ikpw);
                ret += db.SaveChanges();

                var pol = db.PocztaList.Where(x => x.Id < idGraniczne).ToList();
                if (pol.Any())
                    db.PocztaList.RemoveRange(pol);
                var pop = db.PocztaPodpaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (pop.Any())
                    db.PocztaPodpaczka.RemoveRange(pop);

                ret += db.SaveChanges();

                var poil = db.PostIntList.Where(x => x.Id < idGraniczne).ToList();
                if (poil.Any())
                    db.PostIntList.RemoveRange(poil);
                var pointp = db.PostIntTowar.Where(x => x.IdList < idGraniczne).ToList();
                if (pointp.Any())
                    db.PostIntTowar.RemoveRange(pointp);
                ret += db.SaveChanges();

                var pwrl = db.RuchPwrList.Where(x => x.Id < idGraniczne).ToList();
                if (pwrl.Any())
                    db.RuchPwrList.RemoveRange(pwrl);
                ret += db.SaveChanges();

                var schl = db.SchenkerList.Where(x => x.Id < idGraniczne).ToList();
                if (schl.Any())
                    db.SchenkerList.RemoveRange(schl);
                // Schenker addresses, references and parcels are removed together with their lists
                // in a single save.
                var scha = db.SchenkerListAdr.Where(x => x.IdList < idGraniczne).ToList();
                if (scha.Any())
                    db.SchenkerListAdr.RemoveRange(scha);
                var schref = db.SchenkerListRef.Where(x => x.IdList < idGraniczne).ToList();
                if (schref.Any())
                    db.SchenkerListRef.RemoveRange(schref);
                var schp = db.SchenkerPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (schp.Any())
                    db.SchenkerPaczka.RemoveRange(schp);
                ret += db.SaveChanges();

                var spll = db.SkyLogisticList.Where(x => x.Id < idGraniczne).ToList();
                if (spll.Any())
                    db.SkyLogisticList.RemoveRange(spll);
                // This child table names its key column IdListu rather than IdList. The bound
                // applied to it is the same one used for the list table.
                var sptow = db.SkyLogisticTowar.Where(x => x.IdListu < idGraniczne).ToList();
                if (sptow.Any())
                    db.SkyLogisticTowar.RemoveRange(sptow);
                ret += db.SaveChanges();

                var suusl = db.SuusList.Where(x => x.Id < idGraniczne).ToList();
                if (suusl.Any())
                    db.SuusList.RemoveRange(suusl);
                var suusp = db.SuusPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (suusp.Any())
                    db.SuusPaczka.RemoveRange(suusp);
                ret += db.SaveChanges();

                var spsl = db.SwiatPrzesylekList.Where(x => x.Id < idGraniczne).ToList();
                if (spsl.Any())
                    db.SwiatPrzesylekList.RemoveRange(spsl);
                ret += db.SaveChanges();

                var upsl = db.UpsList.Where(x => x.Id < idGraniczne).ToList();
                if (upsl.Any())
                    db.UpsList.RemoveRange(upsl);
                var upsp = db.UpsPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (upsp.Any())
                    db.UpsPaczka.RemoveRange(upsp);
                ret += db.SaveChanges();

                var all = db.AllegroList.Where(x => x.Id < idGraniczne).ToList();
                if (all.Any())
                    db.AllegroList.RemoveRange(all);
                var alp = db.AllegroPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (alp.Any())
                    db.AllegroPaczka.RemoveRange(alp);
                // Allegro list services are removed in the same save as the Allegro lists and
                // parcels they refer to.
                var alu = db.AllegroListUlsuga.Where(x => x.IdList < idGraniczne).ToList();
                if (alu.Any())
                    db.AllegroListUlsuga.RemoveRange(alu);
                ret += db.SaveChanges();

                // The result is the sum of all the saves above. It is zero when no table holds
                // rows below the bound.
                return ret;
            }
        }
    }
}

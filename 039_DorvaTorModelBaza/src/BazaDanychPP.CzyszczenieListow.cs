/*
 * Removes stored shipping-label records whose id is below a given boundary, across many
 * carrier-specific tables, using one database context. The carriers are handled one after another.
 * For each one it loads the header rows with Id below the boundary and the child rows (packages,
 * sub-packages, addresses, references, goods, documents, notifications, services) whose list-id
 * column is below it. It marks them all for removal and then calls SaveChanges. The row counts
 * reported by those SaveChanges calls are added up and returned. A boundary of zero returns 0
 * before any query runs.
 */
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
        /// Deletes every carrier list and its dependent rows below idGraniczne and returns the
        /// summed SaveChanges results. For example, with idGraniczne = 1000, a DhlList row with Id
        /// 999 and DhlPaczka rows with ListId 999 are removed, while Id 1000 and above stay.
        /// </summary>
        public int UsunSzczegolyListow(int idGraniczne)
        {
            // The context is opened before the zero check, so it is created and disposed even on
            // the early return, and every group below shares its change tracker.
            using (var db = new FbDbContext(_connString))
            {
                // Only zero is short-circuited. A negative boundary still runs every query below
                // and removes whatever rows compare lower than it.
                if (idGraniczne == 0)
                {
                    // The interpolation always prints 0 here, because this branch is reached only
                    // when the boundary is zero.
                    Loger.Instance.ZalogujInformacje($"Brak listów poniżej id: {idGraniczne}");
                    return 0;
                }
                // Accumulates the counts returned by the SaveChanges calls. If Apaczka yields 3
                // headers and 5 packages, the first call returns 8 and ret becomes 8.
                int ret = 0;

                // Headers are selected by their own Id, while the child sets are selected by their
                // foreign-key column. Both use the same strict less-than, so a header and its
                // children fall on the same side of the boundary.
                var apaczkaList = db.ApaczkaList.Where(x => x.Id < idGraniczne).ToList();
                // The Any checks only skip the RemoveRange call when nothing matched. An empty
                // group still reaches SaveChanges, which then adds 0 to ret.
                if (apaczkaList.Any())
                    db.ApaczkaList.RemoveRange(apaczkaList);
                // ToList pulls every matching row into memory and tracks it, so a high boundary
                // loads the full set of old rows before deletion.
                var apaczkaPaczka = db.ApaczkaPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (apaczkaPaczka.Any())
                    db.ApaczkaPaczka.RemoveRange(apaczkaPaczka);
                // Flushing after each carrier keeps the tracked set to one carrier at a time. If a
                // call throws, the method exits and later carriers are not processed, while groups
                // already sent stay as they are.
                ret += db.SaveChanges();

                // This carrier has only a header table here, so only Id is filtered.
                var czechLogisticList = db.CzechLogisticList.Where(x => x.Id < idGraniczne).ToList();
                if (czechLogisticList.Any())
                    db.CzechLogisticList.RemoveRange(czechLogisticList);
                ret += db.SaveChanges();

                var deltaList = db.DeltaList.Where(x => x.Id < idGraniczne).ToList();
                if (deltaList.Any())
                    db.DeltaList.RemoveRange(deltaList);
                // The child key column name varies between carriers (ListId here, IdList
                // elsewhere, IdListu for SkyLogistic). Each filter has to use the column its own
                // table defines.
                var deltaPaczka = db.DeltaPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (deltaPaczka.Any())
                    db.DeltaPaczka.RemoveRange(deltaPaczka);

                ret += db.SaveChanges();

                var dhlList = db.DhlList.Where(x => x.Id < idGraniczne).ToList();
                if (dhlList.Any())
                    db.DhlList.RemoveRange(dhlList);
                var dhlPaczka = db.DhlPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (dhlPaczka.Any())
                    db.DhlPaczka.RemoveRange(dhlPaczka);
                ret += db.SaveChanges();

                var dhlPsList = db.DhlPsList.Where(x => x.Id < idGraniczne).ToList();
                if (dhlPsList.Any())
                    db.DhlPsList.RemoveRange(dhlPsList);
                var dhlPsPaczka = db.DhlPsPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (dhlPsPaczka.Any())
                    db.DhlPsPaczka.RemoveRange(dhlPsPaczka);
                ret += db.SaveChanges();

                // No SaveChanges follows this group, so the DPD removals stay pending and are
                // written together with the DSV group below.
                var dpdList = db.DpdList.Where(x => x.Id < idGraniczne).ToList();
                if (dpdList.Any())
                    db.DpdList.RemoveRange(dpdList);
                // DPD children are sub-packages keyed by IdList rather than a package table keyed
                // by ListId.
                var dpdPodpaczka = db.DpdPodpaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (dpdPodpaczka.Any())
                    db.DpdPodpaczka.RemoveRange(dpdPodpaczka);

                // DSV has four dependent sets (addresses, packages, parties, references), all
                // filtered by IdList against the same boundary.
                var dsvList = db.DsvList.Where(x => x.Id < idGraniczne).ToList();
                if (dsvList.Any())
                    db.DsvList.RemoveRange(dsvList);
                var dsvAdr = db.DsvAdr.Where(x => x.IdList < idGraniczne).ToList();
                if (dsvAdr.Any())
                    db.DsvAdr.RemoveRange(dsvAdr);
                var dsvPaczka = db.DsvPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (dsvPaczka.Any())
                    db.DsvPaczka.RemoveRange(dsvPaczka);
                var dsvPodmiot = db.DsvPodmiot.Where(x => x.IdList < idGraniczne).ToList();
                if (dsvPodmiot.Any())
                    db.DsvPodmiot.RemoveRange(dsvPodmiot);
                var dsvRef = db.DsvRef.Where(x => x.IdList < idGraniczne).ToList();
                if (dsvRef.Any())
                    db.DsvRef.RemoveRange(dsvRef);

                // This single call writes both the pending DPD deletions and the DSV deletions, so
                // its result covers both carriers.
                ret += db.SaveChanges();

                // Eurohermes, Glscz, GlsHu, Omnisell, Paczkomaty, RuchPwr and SwiatPrzesylek are
                // handled the same header-only way.
                var eurohermesList = db.EurohermesList.Where(x => x.Id < idGraniczne).ToList();
                if (eurohermesList.Any())
                    db.EurohermesList.RemoveRange(eurohermesList);
                ret += db.SaveChanges();

                // FedEx follows the common pattern of a header plus one package table keyed by
                // ListId.
                var fedexList = db.FedexList.Where(x => x.Id < idGraniczne).ToList();
                if (fedexList.Any())
                    db.FedexList.RemoveRange(fedexList);
                var fedexPaczka = db.FedexPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (fedexPaczka.Any())
                    db.FedexPaczka.RemoveRange(fedexPaczka);
                ret += db.SaveChanges();

                var geisList = db.GeisList.Where(x => x.Id < idGraniczne).ToList();
                if (geisList.Any())
                    db.GeisList.RemoveRange(geisList);
                var geisPaczka = db.GeisPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (geisPaczka.Any())
                    db.GeisPaczka.RemoveRange(geisPaczka);
                ret += db.SaveChanges();

                var glsczList = db.GlsczList.Where(x => x.Id < idGraniczne).ToList();
                if (glsczList.Any())
                    db.GlsczList.RemoveRange(glsczList);
                ret += db.SaveChanges();

                // GLS appears in three separate tables (GlsDe, GlsHu and plain Gls). Each is
                // cleared independently with its own key column.
                var glsDeList = db.GlsDeList.Where(x => x.Id < idGraniczne).ToList();
                if (glsDeList.Any())
                    db.GlsDeList.RemoveRange(glsDeList);
                var glsDePaczka = db.GlsDePaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (glsDePaczka.Any())
                    db.GlsDePaczka.RemoveRange(glsDePaczka);
                ret += db.SaveChanges();

                var glsHuList = db.GlsHuList.Where(x => x.Id < idGraniczne).ToList();
                if (glsHuList.Any())
                    db.GlsHuList.RemoveRange(glsHuList);
                ret += db.SaveChanges();

                var glsList = db.GlsList.Where(x => x.Id < idGraniczne).ToList();
                if (glsList.Any())
                    db.GlsList.RemoveRange(glsList);
                var glsPaczka = db.GlsPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (glsPaczka.Any())
                    db.GlsPaczka.RemoveRange(glsPaczka);
                ret += db.SaveChanges();

                var inpostList = db.InpostList.Where(x => x.Id < idGraniczne).ToList();
                if (inpostList.Any())
                    db.InpostList.RemoveRange(inpostList);
                var inpostPaczka = db.InpostPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (inpostPaczka.Any())
                    db.InpostPaczka.RemoveRange(inpostPaczka);
                ret += db.SaveChanges();

                // InpostShipx is a separate table set from Inpost above, with children keyed by
                // IdList instead of ListId.
                var inpostShipxList = db.InpostShipxList.Where(x => x.Id < idGraniczne).ToList();
                if (inpostShipxList.Any())
                    db.InpostShipxList.RemoveRange(inpostShipxList);
                var inpostShipxPaczka = db.InpostShipxPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (inpostShipxPaczka.Any())
                    db.InpostShipxPaczka.RemoveRange(inpostShipxPaczka);
                ret += db.SaveChanges();

                // JAS removes documents as well as packages, both linked through IdList.
                var jasList = db.JasList.Where(x => x.Id < idGraniczne).ToList();
                if (jasList.Any())
                    db.JasList.RemoveRange(jasList);
                var jasDok = db.JasDok.Where(x => x.IdList < idGraniczne).ToList();
                if (jasDok.Any())
                    db.JasDok.RemoveRange(jasDok);
                var jasPaczka = db.JasPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (jasPaczka.Any())
                    db.JasPaczka.RemoveRange(jasPaczka);
                ret += db.SaveChanges();

                var omnisellList = db.OmnisellList.Where(x => x.Id < idGraniczne).ToList();
                if (omnisellList.Any())
                    db.OmnisellList.RemoveRange(omnisellList);
                ret += db.SaveChanges();

                var paczkomatyList = db.PaczkomatyList.Where(x => x.Id < idGraniczne).ToList();
                if (paczkomatyList.Any())
                    db.PaczkomatyList.RemoveRange(paczkomatyList);
                ret += db.SaveChanges();

                var patronList = db.PatronList.Where(x => x.Id < idGraniczne).ToList();
                if (patronList.Any())
                    db.PatronList.RemoveRange(patronList);
                var patronPaczka = db.PatronPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (patronPaczka.Any())
                    db.PatronPaczka.RemoveRange(patronPaczka);
                ret += db.SaveChanges();

                // Pekaes removes packages and notification rows along with the header in one save.
                var pekaesList = db.PekaesList.Where(x => x.Id < idGraniczne).ToList();
                if (pekaesList.Any())
                    db.PekaesList.RemoveRange(pekaesList);
                var pekaesPaczka = db.PekaesPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (pekaesPaczka.Any())
                    db.PekaesPaczka.RemoveRange(pekaesPaczka);
                var pekaesPowiadomienia = db.PekaesPowiadomienia.Where(x => x.IdList < idGraniczne).ToList();
                if (pekaesPowiadomienia.Any())
                    db.PekaesPowiadomienia.RemoveRange(pekaesPowiadomienia);
                ret += db.SaveChanges();

                // Poczta, like DPD, stores sub-packages keyed by IdList. Unlike DPD, it is flushed
                // immediately at the next SaveChanges.
                var pocztaList = db.PocztaList.Where(x => x.Id < idGraniczne).ToList();
                if (pocztaList.Any())
                    db.PocztaList.RemoveRange(pocztaList);
                var pocztaPodpaczka = db.PocztaPodpaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (pocztaPodpaczka.Any())
                    db.PocztaPodpaczka.RemoveRange(pocztaPodpaczka);

                ret += db.SaveChanges();

                // Post International keeps goods lines (Towar) rather than packages, linked by
                // IdList.
                var postIntList = db.PostIntList.Where(x => x.Id < idGraniczne).ToList();
                if (postIntList.Any())
                    db.PostIntList.RemoveRange(postIntList);
                var postIntTowar = db.PostIntTowar.Where(x => x.IdList < idGraniczne).ToList();
                if (postIntTowar.Any())
                    db.PostIntTowar.RemoveRange(postIntTowar);
                ret += db.SaveChanges();

                var ruchPwrList = db.RuchPwrList.Where(x => x.Id < idGraniczne).ToList();
                if (ruchPwrList.Any())
                    db.RuchPwrList.RemoveRange(ruchPwrList);
                ret += db.SaveChanges();

                // Schenker has the most dependents in one save: addresses, references and
                // packages. All of them are marked before the single SaveChanges.
                var schenkerList = db.SchenkerList.Where(x => x.Id < idGraniczne).ToList();
                if (schenkerList.Any())
                    db.SchenkerList.RemoveRange(schenkerList);
                var schenkerListAdr = db.SchenkerListAdr.Where(x => x.IdList < idGraniczne).ToList();
                if (schenkerListAdr.Any())
                    db.SchenkerListAdr.RemoveRange(schenkerListAdr);
                var schenkerListRef = db.SchenkerListRef.Where(x => x.IdList < idGraniczne).ToList();
                if (schenkerListRef.Any())
                    db.SchenkerListRef.RemoveRange(schenkerListRef);
                var schenkerPaczka = db.SchenkerPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (schenkerPaczka.Any())
                    db.SchenkerPaczka.RemoveRange(schenkerPaczka);
                ret += db.SaveChanges();

                var skyLogisticList = db.SkyLogisticList.Where(x => x.Id < idGraniczne).ToList();
                if (skyLogisticList.Any())
                    db.SkyLogisticList.RemoveRange(skyLogisticList);
                // SkyLogistic goods are matched on IdListu, the only child table here using that
                // column name.
                var skyLogisticTowar = db.SkyLogisticTowar.Where(x => x.IdListu < idGraniczne).ToList();
                if (skyLogisticTowar.Any())
                    db.SkyLogisticTowar.RemoveRange(skyLogisticTowar);
                ret += db.SaveChanges();

                var suusList = db.SuusList.Where(x => x.Id < idGraniczne).ToList();
                if (suusList.Any())
                    db.SuusList.RemoveRange(suusList);
                var suusPaczka = db.SuusPaczka.Where(x => x.ListId < idGraniczne).ToList();
                if (suusPaczka.Any())
                    db.SuusPaczka.RemoveRange(suusPaczka);
                ret += db.SaveChanges();

                var swiatPrzesylekList = db.SwiatPrzesylekList.Where(x => x.Id < idGraniczne).ToList();
                if (swiatPrzesylekList.Any())
                    db.SwiatPrzesylekList.RemoveRange(swiatPrzesylekList);
                ret += db.SaveChanges();

                // UPS uses a header plus packages keyed by IdList.
                var upsList = db.UpsList.Where(x => x.Id < idGraniczne).ToList();
                if (upsList.Any())
                    db.UpsList.RemoveRange(upsList);
                var upsPaczka = db.UpsPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (upsPaczka.Any())
                    db.UpsPaczka.RemoveRange(upsPaczka);
                ret += db.SaveChanges();

                // Allegro is the last group and removes packages and services (AllegroListUlsuga)
                // together with the header.
                var allegroList = db.AllegroList.Where(x => x.Id < idGraniczne).ToList();
                if (allegroList.Any())
                    db.AllegroList.RemoveRange(allegroList);
                var allegroPaczka = db.AllegroPaczka.Where(x => x.IdList < idGraniczne).ToList();
                if (allegroPaczka.Any())
                    db.AllegroPaczka.RemoveRange(allegroPaczka);
                var allegroListUlsuga = db.AllegroListUlsuga.Where(x => x.IdList < idGraniczne).ToList();
                if (allegroListUlsuga.Any())
                    db.AllegroListUlsuga.RemoveRange(allegroListUlsuga);
                // This call finishes the last group; its count is added before the total is
                // returned.
                ret += db.SaveChanges();

                // The total is the sum of the counts reported by the SaveChanges calls above, so 0
                // means nothing below the boundary was removed.
                return ret;
            }
        }
    }
}

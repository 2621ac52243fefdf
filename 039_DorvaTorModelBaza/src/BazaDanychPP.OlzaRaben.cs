/*
 * Reads shipment records for three carriers from the database: single OLZA and Polkurier shipments
 * by id, and filtered lists of active OLZA and Raben shipments for one account within a date
 * range. Each method opens its own FbDbContext on _connString and disposes it before returning, so
 * the calls share no context state. The list methods join the common List table with the carrier
 * table on the same Id, add optional filters for a missing list or manifest number, sort by
 * descending id and pass each row to a converter. Raben also loads the packages of all matched
 * shipments in one query and totals them per shipment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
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
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP:
        ILokalizacjeRuch,
        IHistoriaPostInt,
        IHistoriaGlsDe,
        IHistoriaInPostShipX,
        IHistoriaDsv,
        IHistoriaAllegroCore,
        IHistoriaJasFbg,
        IBazaPobierzDaneListuDoAnulowania,
        IPobieranieNadan,
        IUzytkownicyPoId,
        IUzytkownicyPoKodzie,
        IBazaDokumentowMagazynowych,
        IHistoriaSchenker,
        IPobieranieSlownikaCore,
        IHistoriaMagazynCore,
        IHistoriaCzechLogistic,
        IUsuwanieListu,
        IHistoriaWza,
        IHistoriaPolkurier,
        IHistoriaPharmalink,
        IHistoriaNosniki,
        IHistoriaStatusyDoObsluzenia,
        IHistoriaRaben,
        IHistoriaGlsHu,
        IHistoriaPacketa,
        IHistoriaOlza,
        IBazaOpakowania, 
        IBazaKodowKreskowych,
        IUpsZapisywanieTokenu,
        IUpsPobieranieTokenu,
        IUpsBazaTokenow,
        IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository
    {
        #region OLZA

        public ListOlza GetListOlza(long id)
        {
            // Zero and negative ids are rejected before any connection is opened.
            if (id <= 0)
                throw new ArgumentOutOfRangeException(nameof(id));

            using (FbDbContext db = new FbDbContext(_connString))
            {
                // The record comes back detached from the context; an id with no OLZA row throws
                // rather than returning null.
                var rekord = db.OlzaList.AsNoTracking().FirstOrDefault(x => x.Id == id);

                if (rekord == null)
                    throw new Exception($"Brak listu OLZA w bazie programu o id: {id}");

                return ListOlzaKonwerter.ZBazy(rekord);
            }
        }

        public List<WyswietlanyListOlza> GetListyOlza(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // The bounds are stretched to whole days: a dataOd of 14:30 becomes 00:00:00 that day,
            // and dataDo becomes 23:59:59 of its day.
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            using (FbDbContext db = new FbDbContext(_connString))
            {
                // The inner join keeps only ids present in both the common List table and the OLZA
                // table, and only active rows, where Aktywny is the string "1", of the given
                // account.
                var z = from listId in db.List
                        join olzaId in db.OlzaList on listId.Id equals olzaId.Id
                        where listId.Aktywny == "1" && listId.GuidKonta == guidKonta && listId.DataEksportu >= dataOdMin && listId.DataEksportu <= dataDoMax
                        select new { Olza = olzaId, Lp = listId };

                // These filters are added to the query before it runs, so the database returns
                // only matching rows.
                if (bezNumeruListu)
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerLp));

                if (bezmanifestu)
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));


                // The query runs here, with the newest ids first.
                var listy = z.OrderByDescending(x => x.Lp.Id).AsNoTracking().ToList();

                if (!listy.Any())
                    return new List<WyswietlanyListOlza>();

                var result = new List<WyswietlanyListOlza>();

                foreach (var t in listy)
                {
                    // Each result is built from both halves of the joined pair, the common row and
                    // the OLZA row.
                    result.Add(ListOlzaKonwerter.ZWyszukiwania(t.Lp, t.Olza));
                }

                return result;
            }
        }
        #endregion

        #region RABEN

        public List<WyswietlanyListRaben> GetListyRaben(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            using (FbDbContext db = new FbDbContext(_connString))
            {
                // The same join and filters as the OLZA list, but against the Raben table.
                var z = from listId in db.List
                    join rabenId in db.RabenList on listId.Id equals rabenId.Id
                    where listId.Aktywny == "1" && listId.GuidKonta == guidKonta && listId.DataEksportu >= dataOdMin && listId.DataEksportu <= dataDoMax
                    select new
                    {
                        Raben = rabenId,
                        Lp = listId
                    };

                if (bezNumeruListu)
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerLp));

                if (bezmanifestu)
                    z = z.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));
                var listy = z.OrderByDescending(x => x.Lp.Id).ToList();
                if (!listy.Any())
                    return new List<WyswietlanyListRaben>();

                var wynik = new List<WyswietlanyListRaben>();

                // pobieranie paczek
                var idListow = listy.Select(x => x.Raben.Id).ToList();
                // Packages for every matched shipment are fetched in one query; the Raben ids
                // equal the common list ids because of the join.
                var paczki = db.RabenPaczka.Where(x => idListow.Contains(x.IdList)).ToList();

                // przetwarzanie list
                foreach (var lista in listy)
                {
                    // Packages are split per shipment in memory, from the single set loaded above.
                    var paczkiListu = paczki.Where(x => x.IdList == lista.Raben.Id).ToList();
                    var elementWynikowy = new WyswietlanyListRaben();
                    elementWynikowy.ID = lista.Lp.Id;
                    // The result is passed by ref through a base-typed variable, so only changes
                    // made to the object itself reach elementWynikowy; a reassigned reference
                    // would not.
                    var elementWynikowyStd = (DaneNadania)elementWynikowy;
                    DaneNadaniaKonwerter.Uzupelnij(ref elementWynikowyStd, lista.Lp);
                    ListRabenKonwerter.UzupelnijWspolne(elementWynikowy, lista.Raben);
                    // With no packages the sum is 0.
                    elementWynikowy.LiczbaJednostek = paczkiListu.Sum(x => x.LiczbaJednTransport);

                    // Duplicate package descriptions are collapsed: descriptions A, A, B give A
                    // and B, joined with "; ". Opis stays unset when the shipment has no packages.
                    var opisy = paczkiListu.Select(x => x.Opis).Distinct().ToList();
                    if (opisy.Any())
                    {
                        elementWynikowy.Opis = Laczenie.ZlaczStringi(opisy, "; ");
                    }

                    wynik.Add(elementWynikowy);
                }

                return wynik;
            }
        }
        #endregion

        #region POLKURIER

        public ListPolkurier GetListPolkurier(long id)
        {
            using (FbDbContext db = new FbDbContext(_connString))
            {
                // No id range check here; a missing Polkurier row throws with the id in the
                // message.
                var lista = db.PolkurierList.FirstOrDefault(x => x.Id == id);
                if (lista == null)
                    throw new Exception($"Brak listu Rabeno id: {id}");

                var listPostawowy = db.List.FirstOrDefault(x => x.Id == id);

                var paczkiDb = db.PolkurierPaczka.Where(x => x.IdList == id).ToList();
                // Packages are ordered by id in memory before conversion, so their order in the
                // result follows their ids.
                var wynik = ListPolkurierKonwerter.NaList(lista, paczkiDb.OrderBy(x=>x.Id).ToList());
                // The same base-typed ref pattern as in the Raben list fills the common shipment
                // fields from the List row.
                var wynikStd = (DaneNadania) wynik;
                DaneNadaniaKonwerter.Uzupelnij(ref wynikStd, listPostawowy);
                return wynik;
            }
        }
        #endregion
    }
}

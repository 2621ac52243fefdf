/*
 * Turns the DSV rows stored in the database into the carrier's display and model objects, and
 * writes number assignments back for InPost ShipX waybills. GetListyDsv joins the general waybill
 * table with the DSV table and filters by account, active flag, export date range and, if asked, a
 * missing manifest number. It then loads parties, packages and references for all matched waybills
 * in one query per table and hands each row to the conversion helpers. The InPost method changes
 * the waybill and its packages and calls AktualizujPrzydzielenieNumeru on the same context. A
 * single SaveChanges then commits all of these changes together.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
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
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP :
        IDefinicjeWydrukowRepository,
        IEdycjaDefinicjiWydrukuRepository,
        IHistoriaAllegroCore,
        IBazaOpakowania,
        IBazaKodowKreskowych,
        IHistoriaJasFbg,
        IHistoriaDsv,
        IHistoriaGlsDe,
        IHistoriaGlsHu,
        IUsuwanieListu,
        IHistoriaInPostShipX,
        IHistoriaNosniki,
        IHistoriaWza,
        IHistoriaStatusyDoObsluzenia,
        IHistoriaSchenker,
        ILokalizacjeRuch,
        IHistoriaPostInt,
        IHistoriaCzechLogistic,
        IPobieranieSlownikaCore,
        IHistoriaMagazynCore,
        IBazaDokumentowMagazynowych,
        IUzytkownicyPoKodzie,
        IUzytkownicyPoId,
        IHistoriaPacketa,
        IHistoriaRaben,
        IPobieranieNadan,
        IBazaPobierzDaneListuDoAnulowania,
        IHistoriaPolkurier,
        IHistoriaPharmalink,
        IHistoriaOlza,
        IUpsBazaTokenow,
        IUpsZapisywanieTokenu,
        IUpsPobieranieTokenu
    {
        #region DSV

        /// <summary>
        /// The stored integer is cast straight to the enum with no range check, so a number the
        /// enum does not define becomes an undefined enum value rather than an error.
        /// </summary>
        private ReferencjaDsv DsvKonwertujReferencje(DsvRef referencja)
        {
            return new ReferencjaDsv
            {
                Numer = referencja.Numer,
                Typ = (TypReferencjiDsvEnum)referencja.Typ
            };
        }
        private PaczkaDsv DsvKonwertujPaczke(DsvPaczka paczka)
        {
            var paczkaDsv = new PaczkaDsv();
            paczkaDsv.Id = paczka.Id;
            paczkaDsv.IdListu = paczka.IdList;
            paczkaDsv.IdHistorii = paczka.IdHistorii;
            // When the container number is null, the assignment is skipped and NumerKontenera
            // keeps the default that PaczkaDsv gives it.
            if (paczka.NrKontenera.HasValue)
                paczkaDsv.NumerKontenera = paczka.NrKontenera.Value;
            // Flags are stored as text, and only the exact string "1" counts as true. Null, "0" or
            // " 1" all give false, and the same rule is used for Pietrowanie below.
            paczkaDsv.CzyNiebezpieczna = (paczka.CzyAdr == "1");
            paczkaDsv.Opis = paczka.Opis;
            paczkaDsv.Dlugosc = paczka.Dlugosc.HasValue ? paczka.Dlugosc.Value : 0;
            paczkaDsv.Szerokosc = paczka.Szerokosc.HasValue ? paczka.Szerokosc.Value : 0;
            paczkaDsv.Wysokosc = paczka.Wysokosc.HasValue ? paczka.Wysokosc.Value : 0;
            paczkaDsv.ObjetoscCalkowita = paczka.ObjCalkowita.HasValue ? paczka.ObjCalkowita.Value : 0;
            paczkaDsv.WagaNetto = paczka.WagaNetto.HasValue ? paczka.WagaNetto.Value : 0;
            paczkaDsv.WagaCalkowita = paczka.WagaCalkowita.HasValue ? paczka.WagaCalkowita.Value : 0;
            // Unlike the neighbouring nullable columns, which fall back to 0, TypPaczki is read
            // with .Value, so a package row without a type throws InvalidOperationException.
            paczkaDsv.TypPaczki = (TypPaczkiDsvEnum)paczka.TypPaczki.Value;
            paczkaDsv.MetryLadowne = paczka.MetryLadowne.HasValue ? paczka.MetryLadowne.Value : 0;
            paczkaDsv.MiejscPaletowych = paczka.MiejscPaletowych ?? 0;
            paczkaDsv.Liczba = paczka.Liczba ?? 0;
            paczkaDsv.Oznaczenie = paczka.Oznaczenie;
            paczkaDsv.TemperaturaMax = paczka.TempMax ?? 0;
            paczkaDsv.TemperaturaMin = paczka.TempMin ?? 0;
            paczkaDsv.Pietrowanie = paczka.CzyPietrowanie == "1";
            return paczkaDsv;
        }
        /// <summary>
        /// Maps a stored dangerous-goods (ADR) row to AdrDsv. Missing numeric values become 0, the
        /// "1"-coded text flags become booleans, and stored integers are cast to the enums
        /// unchecked.
        /// </summary>
        private AdrDsv DsvKonwertujAdr(DsvAdr pacAdr)
        {
            var adrDsv = new AdrDsv();
            adrDsv.Klasa = pacAdr.Klasa;
            adrDsv.WagaBrutto = pacAdr.WagaBrutto ?? 0;
            adrDsv.WagaBruttoJednostka = (WagaAdrJmDsv)pacAdr.WagaBruttoJm;
            adrDsv.WagaNetto = pacAdr.WagaNetto ?? 0;
            adrDsv.WagaNettoJednostka = (WagaAdrJmDsv)pacAdr.WagaNettoJm;
            adrDsv.LiczbaPaczek = pacAdr.LiPaczek ?? 0;
            adrDsv.GrupaOpakowan = pacAdr.GrupaOpakowan;
            adrDsv.RodzajPaczki = (RodzajPaczkiAdrDsvEnum)pacAdr.Rodzaj;
            adrDsv.NazwaPrzewozowa = pacAdr.NazwaPrzewoz;
            adrDsv.Ryzyko = pacAdr.Ryzyko;
            adrDsv.NazwaTechniczna = pacAdr.NazwaTechniczna;
            adrDsv.TemperaturaOd = pacAdr.TempOd ?? 0;
            adrDsv.TemperaturaDo = pacAdr.TempDo ?? 0;
            adrDsv.Typ = (TypAdrDsvEnum)pacAdr.Typ;
            adrDsv.KodUn = pacAdr.KodUn ?? 0;
            adrDsv.LimitIlosci = pacAdr.LimitIlosci == "1";
            adrDsv.ZanieczyszczeniaMorskie = pacAdr.ZanieczyszczMorkie == "1";
            adrDsv.TemperaturaZaplonu = pacAdr.TempZaplonu ?? 0;
            adrDsv.KodTunelu = pacAdr.KodTunelu;
            return adrDsv;
        }

        /// <summary>
        /// Returns the DSV waybills of one account whose export date falls in the given days,
        /// newest first, each with its parties, packages and references attached.
        /// </summary>
        public List<WyswietlanyListDsv> GetListyDsv(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Only the date parts of the arguments are used, so the range covers whole days. A
            // dataOd at 14:30 becomes 00:00:00 of that day, and a dataDo at 09:00 becomes 23:59:59
            // of its day, with both ends inclusive.
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);
            List<WyswietlanyListDsv> listaListow;
            using (var dbContext = new FbDbContext(_connString))
            {
                // An inner join on equal Id, so only waybills that have a DSV row are returned,
                // and the DSV row shares its key with the general waybill row.
                var dsvList = from listId in dbContext.List
                              join dsvId in dbContext.DsvList on listId.Id equals dsvId.Id
                              select new { dsv = dsvId, Lp = listId };
                // The filters are added to the IQueryable and not to a list, so they run in the
                // database when ToList is reached.
                dsvList = dsvList.Where(x => x.Lp.Aktywny == "1" && x.Lp.GuidKonta == guidKonta && x.Lp.DataEksportu >= dataOdMin && x.Lp.DataEksportu <= dataDoMax);
                if (bezmanifestu)
                {
                    // Keeps only waybills with no manifest number, treating null, empty and blank
                    // as missing.
                    dsvList = dsvList.Where(x => string.IsNullOrWhiteSpace(x.Lp.NumerDwp));
                }
                var lp = dsvList.OrderByDescending(x => x.Lp.Id).ToList();
                // ToList never returns null. The real case is an empty result, which returns early
                // and skips the three child queries.
                if (lp == null || !lp.Any())
                {
                    return new List<WyswietlanyListDsv>();
                }
                // The ids are collected once, and each child query filters on them with Contains,
                // which Entity Framework sends as an IN list. Each child table is therefore read
                // in one round trip, not once per waybill.
                var idListow = lp.Select(x => (long)x.Lp.Id).ToList();
                var podmioty = dbContext.DsvPodmiot.Where(x => idListow.Contains(x.IdList)).ToList();
                var paczki = dbContext.DsvPaczka.Where(x => idListow.Contains(x.IdList)).ToList();
                var referencje = dbContext.DsvRef.Where(x => idListow.Contains(x.IdList)).ToList();
                listaListow = new List<WyswietlanyListDsv>();

                foreach (var item in lp)
                {
                    var list = new WyswietlanyListDsv();
                    list.ID = item.dsv.Id;
                    list.IdOperatora = item.dsv.IdOperatora;
                    list.NumerListu = item.Lp.NumerLp;
                    // DataEksportu is not null for every row here, because the range filter above
                    // excludes null export dates. A missing closing date comes back as
                    // DateTime.MinValue. MetodaEksportu, Pms, PlatnoscKod and ProduktNazwa are read
                    // with .Value, so a null in any of them throws and aborts the whole load.
                    list.DataEksportu = item.Lp.DataEksportu.Value;
                    // Missing optional dates are stored as DateTime.MinValue instead of null, so
                    // readers must treat that value as meaning no date.
                    list.DataZamkniecia = item.Lp.DataZamkniecia.HasValue ? item.Lp.DataZamkniecia.Value : DateTime.MinValue;
                    list.NumerZamkniecia = item.Lp.NumerDwp;
                    list.MetodaEksportu = (MetodaEksportuEnum)item.Lp.MetodaEksportu.Value;
                    list.IdPms = item.Lp.IdExt;
                    list.NazwaBazy = item.Lp.NazwaBazy;
                    list.NumerPms = item.Lp.NumerPms;
                    list.Pms = (Zrodlo)item.Lp.Pms.Value;
                    list.Szablon = item.dsv.Szablon;
                    list.DataOdbioru = item.dsv.DataOdbioru.HasValue ? item.dsv.DataOdbioru.Value : DateTime.MinValue;
                    list.GodzinaOdbioruOd = item.dsv.GodzOdbOd;
                    list.GodzinaOdbioruDo = item.dsv.GodzOdbDo;
                    list.CzyDataDoreczenia = item.dsv.CzyDataDor == "1";
                    list.DataDoreczenia = item.dsv.DataDoreczenia.HasValue ? item.dsv.DataDoreczenia.Value : DateTime.MinValue;
                    list.GodzinaDoreczeniaOd = item.dsv.GodzDorOd;
                    list.GodzinaDoreczeniaDo = item.dsv.GodzDorDo;
                    list.Incoterms = new IncotermsDsv()
                    {
                        Kod = (TypIncotermDsvEnum)item.dsv.PlatnoscKod.Value,
                        Lokacja = item.dsv.PlatnoscLokacja
                    };
                    list.Produkt = new ProduktDsv
                    {
                        Nazwa = (ProduktDsvEnum)item.dsv.ProduktNazwa.Value
                    };
                    list.AutomatycznaRezerwacja = item.dsv.AutoRezerw == "1";
                    list.Pobranie = item.dsv.PobranieKwota ?? 0;
                    list.WalutaPobrania = item.dsv.PobranieWaluta;
                    list.Ubezpieczenie = item.dsv.Ubezpieczenie ?? 0;
                    list.WalutaUbezpieczenia = item.dsv.UbezpieczenieWaluta;
                    // A null insurance category becomes category 0 before the cast.
                    list.KategoriaUbezpieczenia = (KategoriaUbezpieczeniaDsv)(item.dsv.UbezpieczenieKat ?? 0);
                    // Children are picked from the in-memory lists by comparing with
                    // item.dsv.IdList. Each waybill scans every loaded row, so the work grows with
                    // waybills times child rows.
                    list.Podmioty = podmioty.Where(x => x.IdList == item.dsv.IdList).Select(x => KonwertujPodmiotDsv(x)).ToList();
                    list.Paczki = paczki.Where(x => x.IdList == item.dsv.IdList).Select(x => DsvKonwertujPaczke(x)).ToList();
                    list.Referencje = referencje.Where(x => x.IdList == item.dsv.IdList).Select(x => DsvKonwertujReferencje(x)).ToList();
                    // Wyznacz is the last step before the waybill is added, after all scalar
                    // fields and the three collections are filled.
                    list.Wyznacz();
                    listaListow.Add(list);
                }

            }
            // listaListow is filled inside the using block and returned after the context is
            // disposed. All its data is already in memory at that point, so nothing is loaded
            // lazily afterwards.
            return listaListow;
        }


        #endregion DSV

        #region USUWANIE_LISTU

        /// <summary>
        /// Stores the waybill number and package numbers that InPost ShipX assigned, then records
        /// the rest of the assignment through AktualizujPrzydzielenieNumeru, all in one save.
        /// </summary>
        public void AktualizujPrzydzielenieNumeruInPostShipX(int idListu, StanPrzydzieleniaNumeruListu stan, int idUzytkownika)
        {
            using (var dbContext = new FbDbContext(_connString))
            {
                var test = dbContext.InpostShipxList.FirstOrDefault(x => x.Id == idListu);
                // An unknown id throws before anything is changed, so nothing is saved for it.
                if (test == null)
                {
                    throw new InvalidOperationException("Nie ma listu InPost ShipX o identyfikatorze: " + idListu);
                }
                test.NumerLp = stan.NumerListu;
                // The null-conditional with == true covers both a null and an empty sub-package
                // list. In either case the package numbers are left as they are.
                if (stan.Podpaczki?.Any() == true)
                {
                    // Ordered by Id explicitly, because the database gives no row order without
                    // OrderBy and the positional pairing below depends on it.
                    var paczkiListu = dbContext.InpostShipxPaczka.Where(x=>x.IdList==idListu).OrderBy(x => x.Id).ToList();
                    // Stops at the shorter of the two lists. With two stored packages and three
                    // sub-packages, the third sub-package number is ignored.
                    for (var i = 0; i < paczkiListu.Count && i < stan.Podpaczki.Count; i++)
                    {
                        var paczkaDb = paczkiListu[i];
                        // Pairs packages with the sub-packages by position, in id order, which is
                        // the order the packages were saved and sent in. Packages past the end of
                        // stan.Podpaczki keep their numbers.
                        var paczkaTest = stan.Podpaczki[i];
                        paczkaDb.Numer = paczkaTest.NumerPodpaczki;
                    }
                }
                // The same dbContext is passed in, so the helper's changes are tracked with the
                // ones above. If it throws, SaveChanges is never reached and none of the changes
                // are written.
                AktualizujPrzydzielenieNumeru(dbContext,idListu, stan, idUzytkownika);
                dbContext.SaveChanges();
            }
        }

        #endregion USUWANIE_LISTU
    }
}

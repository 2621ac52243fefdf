/*
 * Reads shipment records for several carriers and turns them into model objects. Each public
 * method opens its own database context from _connString and disposes it before returning, so
 * nothing is shared between calls apart from that string. The list methods join the general
 * shipment table con.List to a carrier table on the shared Id, keep only active rows of one
 * account, and fill each result in two steps: shared sending data through DaneNadaniaKonwerter,
 * then carrier data through the carrier's converter. GetListJas instead copies a JAS record field
 * by field and then loads its packages and return documents by IdList.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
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
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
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
    public partial class BazaDanychPP : IBazaPobierzDaneListuDoAnulowania,
        IHistoriaJasFbg, IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository,
        IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, 
        IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaInPostShipX,
        IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker,
        ILokalizacjeRuch, IHistoriaPostInt, IUsuwanieListu, IHistoriaCzechLogistic, IPobieranieSlownikaCore,
        IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoId, IUzytkownicyPoKodzie,
        IHistoriaPacketa, IHistoriaRaben, IHistoriaPolkurier, IHistoriaPharmalink, IPobieranieNadan, IHistoriaOlza,
        IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        /// <summary>
        /// Returns the active Czech Logistic shipments of one account that belong to one collection
        /// number, newest first because the rows are ordered by Id descending.
        /// </summary>
        public List<WyswietlanyListCzechLogistic> GetListyCzechLogistic(String guidKonta, string numerZbioru)
        {
            using (FbDbContext con = new FbDbContext(_connString))
            {
                // The query runs with ToList inside the using block; the context is disposed when
                // the method ends, so rows must be in memory before the mapping loop.
                var znalezione = (from lista in con.List
                          join czech in con.CzechLogisticList on lista.Id equals czech.Id
                          where lista.Aktywny == "1" && lista.GuidKonta == guidKonta && czech.NumerZbioru == numerZbioru
                          orderby lista.Id descending
                          select new
                          {
                              Lp = lista,
                              Czech = czech
                          }).ToList();

                // With no matching rows the caller gets an empty list, never null.
                if (!znalezione.Any()) return new List<WyswietlanyListCzechLogistic>();


                List<WyswietlanyListCzechLogistic> listy = new List<WyswietlanyListCzechLogistic>();
                foreach (var item in znalezione)
                {
                    WyswietlanyListCzechLogistic lista = new WyswietlanyListCzechLogistic();
                    lista.ID = item.Lp.Id;

                    // A ref argument must be a variable of exactly the parameter's type, so the
                    // display object is passed through a DaneNadania variable instead of directly.
                    DaneNadania danenadania = lista;
                    DaneNadaniaKonwerter.Uzupelnij(ref danenadania, item.Lp);

                    // Both converters get the same Czech Logistic row and fill the same display
                    // object, after the shared sending data has already been set.
                    ListCzechLogisticKonwerter.UzupelnijDaneWyswietlanego(lista, item.Czech);
                    ListCzechLogisticKonwerter.Uzupelni(lista, item.Czech);
                    listy.Add(lista);

                }
                return listy;
            }
        }


        /// <summary>
        /// Loads one GLS HU shipment by Id from the general table and the GLS HU table.
        /// </summary>
        public ListGlsHu GetListGlsHu(int id)
        {
            using (FbDbContext dc = new FbDbContext(_connString))
            {
                ListGlsHu lista = new ListGlsHu();

                var lp = dc.List.FirstOrDefault(x => x.Id == id);
                // FirstOrDefault gives null when no row has this Id, and the null is passed on to
                // the converter as it is, with no check here.
                var gls = dc.GlsHuList.FirstOrDefault(x => x.Id == id);

                DaneNadania danenadania = lista;
                DaneNadaniaKonwerter.Uzupelnij(ref danenadania, lp);

                ListGlsHuKonwerter.Uzupelnij(lista, gls);

                return lista;
            }
        }

        /// <summary>
        /// Returns active GLS HU shipments of one account whose export date falls within the given
        /// days, newest first, optionally only those not yet on a manifest.
        /// </summary>
        public List<WyswietlanyListGlsHu> GetListyGlsHu(KrajGlsHu kraj, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta)
        {
            // The range is widened to whole days: a dataOd at 14:30 becomes 00:00:00 of that day
            // and a dataDo at 09:00 becomes 23:59:59, so every export from either end day is
            // included.
            DateTime dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            DateTime dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

            using (FbDbContext dc = new FbDbContext(_connString))
            {
                // The query is only defined here and nothing is read until ToList below, so the
                // optional filter can still be added to it.
                var zapytanie = from lista in dc.List join gls in dc.GlsHuList on lista.Id equals gls.Id
                           where lista.Aktywny == "1" && lista.GuidKonta == guidKonta
                           && lista.DataEksportu >= dataOdMin && lista.DataEksportu <= dataDoMax 
                           
                           select new { Lp = lista, gls };


                // With bezmanifestu set, only rows whose NumerDwp is null, empty or whitespace are
                // kept.
                if (bezmanifestu)
                {
                    zapytanie = from lp in zapytanie where string.IsNullOrWhiteSpace(lp.Lp.NumerDwp) select lp;
                }

                // Sorting comes after the optional filter, and ToList then runs the whole query
                // against the open context.
                var znalezione = zapytanie.OrderByDescending(x => x.Lp.Id).ToList();

                if (!znalezione.Any()) return new List<WyswietlanyListGlsHu>();

                List<WyswietlanyListGlsHu> listy = new List<WyswietlanyListGlsHu>();
                foreach (var item in znalezione)
                {
                    WyswietlanyListGlsHu list = new WyswietlanyListGlsHu();
                    // The Id is copied from the general row before the converters fill in the rest
                    // of the object.
                    list.Id = item.Lp.Id;
                    DaneNadania danenadania = list;
                    DaneNadaniaKonwerter.Uzupelnij(ref danenadania, item.Lp);
                    ListGlsHuKonwerter.Uzupelnij(list, item.gls);

                    listy.Add(list);
                }

                return listy;
            }
        }

        /// <summary>
        /// Builds a JAS shipment from the JasList table only, or returns null when no row has the
        /// given Id.
        /// </summary>
        public ListJas GetListJas(int idListu)
        {
            using (FbDbContext dbContext = new FbDbContext(_connString))
            {
                var jaslista = dbContext.JasList.FirstOrDefault(x => x.Id == idListu);
                if (jaslista == null) return null;

                ListJas list = new ListJas();
                list.ID = jaslista.Id;
                list.IdOperatora = jaslista.IdOperatora;
                list.NumerListu = jaslista.NumerListu;
                // Every column read with .Value here and below must hold a value, since .Value on
                // an empty nullable throws InvalidOperationException; PobrKwota uses
                // GetValueOrDefault and becomes 0 instead.
                list.FrachtOplaca = (PlatnikJasEnum)jaslista.Oplaca.Value;
                list.DataNadania = jaslista.DataNadania.Value;
                list.GodzinaNadania = jaslista.GodzNadania;
                list.DataDoreczenia = jaslista.DataDoreczenia.Value;
                list.GodzinaDoreczenia = jaslista.GodzDoreczenia;
                list.RodzajTowarow = jaslista.RodzajTowaru;
                list.Pobranie = new PobranieJas();
                list.Pobranie.Kwota = jaslista.PobrKwota.GetValueOrDefault();
                list.Pobranie.NazwaBanku = jaslista.PobrBank;
                list.Pobranie.NumerKonta = jaslista.PobrKonto;
                list.DeklarowanaWartosc = jaslista.Wartosc.Value;
                list.Uwagi = jaslista.Uwagi;

                // The loading place, the recipient and the unloading place are built the same way,
                // each from its own group of prefixed columns (Zaladunek, Odb, Rozladunek).
                var zaladunek = new KontrahentJas();
                zaladunek.IdOperatora = jaslista.ZaladunekId.Value;
                zaladunek.Nazwa = jaslista.ZaladunekNazwa;
                zaladunek.NIP = jaslista.ZaladunekNip;
                zaladunek.KodPocztowy = jaslista.ZaladunekKodPoczt;
                zaladunek.Miasto = jaslista.ZaladunekMiasto;
                zaladunek.Ulica = jaslista.ZaladunekUlica;
                zaladunek.NumerDomu = jaslista.ZaladunekNrDom;
                zaladunek.NumerLokalu = jaslista.ZaladunekNrLokal;
                zaladunek.Kontakt = jaslista.ZaladunekKontakt;
                zaladunek.Email = jaslista.ZaladunekEmail;
                zaladunek.Telefon = jaslista.ZaladunekTelefon;

                list.MiejsceZaladunku = zaladunek;

                var odbiorca = new KontrahentJas();
                odbiorca.IdOperatora = jaslista.OdbId.Value;
                odbiorca.Nazwa = jaslista.OdbNazwa;
                odbiorca.NIP = jaslista.OdbNip;
                odbiorca.KodPocztowy = jaslista.OdbKodPoczt;
                odbiorca.Miasto = jaslista.OdbMiasto;
                odbiorca.Ulica = jaslista.OdbUlica;
                odbiorca.NumerDomu = jaslista.OdbNrDom;
                odbiorca.NumerLokalu = jaslista.OdbNrLokal;
                odbiorca.Kontakt = jaslista.OdbKontakt;
                odbiorca.Email = jaslista.OdbEmail;
                odbiorca.Telefon = jaslista.OdbTelefon;

                list.Odbiorca = odbiorca;


                var rozladunek = new KontrahentJas();

                rozladunek.IdOperatora = jaslista.RozladunekId.Value;
                rozladunek.Nazwa = jaslista.RozladunekNazwa;
                rozladunek.NIP = jaslista.RozladunekNip;
                rozladunek.KodPocztowy = jaslista.RozladunekKodPoczt;
                rozladunek.Miasto = jaslista.RozladunekMiasto;
                rozladunek.Ulica = jaslista.RozladunekUlica;
                rozladunek.NumerDomu = jaslista.RozladunekNrDom;
                rozladunek.NumerLokalu = jaslista.RozladunekNrLokal;
                rozladunek.Kontakt = jaslista.RozladunekKontakt;
                rozladunek.Email = jaslista.RozladunekEmail;
                rozladunek.Telefon = jaslista.RozladunekTelefon;

                list.MiejsceRozladunku = rozladunek;

                // Flags are stored as text, and only the exact string "1" counts as true; null or
                // any other value gives false.
                list.Uslugi = new UslugiJas();
                list.Uslugi.AwizacjaDostawy = jaslista.AwizacjaDost == "1";
                list.Uslugi.PowiadomieniaEmail = jaslista.PowEmail == "1";
                list.Uslugi.PowiadomienieSms = jaslista.PowSms == "1";
                // LiPaletZwrot uses .Value, so a row with no pallet count throws, unlike the flags
                // next to it, which simply become false.
                list.Uslugi.LiczbaPaletDoZwrotu = jaslista.LiPaletZwrot.Value;
                list.Uslugi.ZwrotPotwierdzonegoListu = jaslista.ZwortPotwListu == "1";
                list.Uslugi.ZwrotDokumentow = jaslista.ZwrotDok == "1";

                // Packages are matched by IdList with no ordering, so they are added in whatever
                // order the database returns them.
                var paczki = dbContext.JasPaczka.Where(x => x.IdList == idListu).ToList();
                foreach(var paczka in paczki)
                {
                    PaczkaJas paczkaJas = new PaczkaJas();
                    paczkaJas.IdHistorii = paczka.IdListPaczka;
                    paczkaJas.IdListu = paczka.IdList;
                    paczkaJas.IdOperatora = paczka.IdOperatora;
                    paczkaJas.Typ = new TypPaczkiJas();
                    paczkaJas.Typ.Id = paczka.PackId;
                    paczkaJas.Typ.Nazwa = paczka.PackNazwa;
                    paczkaJas.Dlugosc = paczka.Dlugosc.Value;
                    paczkaJas.Szerokosc = paczka.Szerokosc.Value;
                    paczkaJas.Wysokosc = paczka.Wysokosc.Value;
                    // When the stored weight has a fractional part, the cast to int keeps only the
                    // whole part, cut toward zero, so 12.7 becomes 12.
                    paczkaJas.Waga = (int)paczka.Waga.Value;
                    // Length, width, height, weight and package count use .Value and must be
                    // present, while the ADR and temperature ids and the ADR count fall back to 0
                    // when missing.
                    paczkaJas.LiczbaOpakowan = paczka.LiOpak.Value;
                    paczkaJas.Uwagi = paczka.Uwagi;
                    paczkaJas.CzyAdr = paczka.CzyAdr == "1";
                    paczkaJas.AdrId = paczka.AdrId.GetValueOrDefault();
                    paczkaJas.AdrUn = paczka.AdrUn;
                    paczkaJas.AdrKlasa = paczka.AdrKlasa;
                    paczkaJas.AdrIlosc = paczka.AdrLi.GetValueOrDefault();
                    paczkaJas.CzyTemperatura = paczka.CzyTemp == "1";
                    paczkaJas.TemperaturaId = paczka.TempId.GetValueOrDefault();

                    list.Paczki.Add(paczkaJas);
                }

                // Return documents are loaded by the same IdList and keep only the operator id,
                // the type and the number.
                var dok = dbContext.JasDok.Where(x => x.IdList == idListu).ToList();
                foreach(var dokLoop in dok)
                {
                    DokumentJas dokument = new DokumentJas();
                    dokument.IdOperatora = dokLoop.IdOperatora;
                    dokument.Typ = dokLoop.Typ;
                    dokument.Numer = dokLoop.Numer;

                    list.DokumentyZwrotne.Add(dokument);
                }

                // The shipment is returned complete, with its packages and documents, before the
                // context is disposed.
                return list;


            }
        }
    }
}

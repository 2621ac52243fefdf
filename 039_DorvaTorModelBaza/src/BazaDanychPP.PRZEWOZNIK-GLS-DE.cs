/*
 * Reads stored GLS DE shipments from the database through FbDbContext and turns them into model
 * objects. GetListGlsDe loads one GlsDeList row and its GlsDePaczka rows by list id, then copies
 * them field by field into a ListGlsDe with four addresses, ordinary and return parcels, and
 * list-level services. GetListyGlsDe selects an account's shipments in a date range and keeps the
 * GLS DE ones. It then loads the matching GlsDeList rows in id batches and passes both sets to
 * ListGlsKonwerter. Each method opens and disposes its own context, so no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// Returns null when no GlsDeList row has this id; otherwise returns a fully built
        /// ListGlsDe.
        /// </summary>
        public ListGlsDe GetListGlsDe(int id)
        {
            using (var ctx = new FbDbContext(_connString))
            {
                var list = ctx.GlsDeList.FirstOrDefault(x => x.Id == id);
                // Parcels are linked to the list through IdList, and this query runs before the
                // null check below.
                var paczki = ctx.GlsDePaczka.Where(x => x.IdList == id).ToList();
                if (list == null)
                    return null;

                var listG = new ListGlsDe();
                listG.NumerListu = list.NumerListu;
                var sRef = list.Referencje;
                // Splitting keeps empty entries, so "A;;B" gives three items, "A", "" and "B";
                // null or whitespace-only text gives an empty list.
                listG.Referencje = !string.IsNullOrWhiteSpace(sRef) ? sRef.Split(';').ToList() : new List<string>();
                listG.NumerKlienta = list.NrKlienta;
                // A missing pickup date becomes DateTime.MinValue rather than null.
                listG.DataNadania = list.DataOdbioru ?? DateTime.MinValue;
                // Both label columns must hold a value, since .Value on an empty nullable throws
                // InvalidOperationException.
                listG.WielkoscEtykiety = (WielkoscEtykietyGlsDe)list.EtykietaWielkosc.Value;
                listG.FormatEtykiety = (FormatEtykietyGlsDe)list.EtykietaFormat.Value;

                // The four address blocks below copy the same fourteen fields from column groups
                // prefixed Nad (alternate sender), Odb (recipient), Pod (pickup) and Zwrot
                // (return).
                var nadawca = new AdresGlsDe();
                nadawca.Nazwa1 = list.NadNazwa1;
                nadawca.Nazwa2 = list.NadNazwa2;
                nadawca.Nazwa3 = list.NadNazwa3;
                nadawca.Ulica1 = list.NadUlica1;
                nadawca.Budynek1 = list.NadBudynek1;
                nadawca.KodKraju = list.NadKodKraju;
                nadawca.KodPocztowy = list.NadKodPoczt;
                nadawca.Stan = list.NadStan;
                nadawca.Miasto = list.NadMiasto;
                nadawca.Uwagi = list.NadUwagi;
                nadawca.OsKontaktowa = list.NadKontakt;
                nadawca.Email = list.NadEmail;
                nadawca.Telefon = list.NadTelefon;
                nadawca.TelefonGsm = list.NadTelefonGsm;
                listG.NadawcaAlternatywny = nadawca;

                var odbiorca = new AdresGlsDe();
                odbiorca.Nazwa1 = list.OdbNazwa1;
                odbiorca.Nazwa2 = list.OdbNazwa2;
                odbiorca.Nazwa3 = list.OdbNazwa3;
                odbiorca.Ulica1 = list.OdbUlica1;
                odbiorca.Budynek1 = list.OdbBudynek1;
                odbiorca.KodKraju = list.OdbKodKraju;
                odbiorca.KodPocztowy = list.OdbKodPoczt;
                odbiorca.Stan = list.OdbStan;
                odbiorca.Miasto = list.OdbMiasto;
                odbiorca.Uwagi = list.OdbUwagi;
                odbiorca.OsKontaktowa = list.OdbKontakt;
                odbiorca.Email = list.OdbEmail;
                odbiorca.Telefon = list.OdbTelefon;
                odbiorca.TelefonGsm = list.OdbTelefonGsm;
                listG.Odbiorca = odbiorca;

                var podjecia = new AdresGlsDe();
                podjecia.Nazwa1 = list.PodNazwa1;
                podjecia.Nazwa2 = list.PodNazwa2;
                podjecia.Nazwa3 = list.PodNazwa3;
                podjecia.Ulica1 = list.PodUlica1;
                podjecia.Budynek1 = list.PodBudynek1;
                podjecia.KodKraju = list.PodKodKraju;
                podjecia.KodPocztowy = list.PodKodPoczt;
                podjecia.Stan = list.PodStan;
                podjecia.Miasto = list.PodMiasto;
                podjecia.Uwagi = list.PodUwagi;
                podjecia.OsKontaktowa = list.PodKontakt;
                podjecia.Email = list.PodEmail;
                podjecia.Telefon = list.PodTelefon;
                podjecia.TelefonGsm = list.PodTelefonGsm;
                listG.AdresPodjecia = podjecia;

                var zwrot = new AdresGlsDe();
                zwrot.Nazwa1 = list.ZwrotNazwa1;
                zwrot.Nazwa2 = list.ZwrotNazwa2;
                zwrot.Nazwa3 = list.ZwrotNazwa3;
                zwrot.Ulica1 = list.ZwrotUlica1;
                zwrot.Budynek1 = list.ZwrotBudynek1;
                zwrot.KodKraju = list.ZwrotKodKraju;
                zwrot.KodPocztowy = list.ZwrotKodPoczt;
                zwrot.Stan = list.ZwrotStan;
                zwrot.Miasto = list.ZwrotMiasto;
                zwrot.Uwagi = list.ZwrotUwagi;
                zwrot.OsKontaktowa = list.ZwrotKontakt;
                zwrot.Email = list.ZwrotEmail;
                zwrot.Telefon = list.ZwrotTelefon;
                zwrot.TelefonGsm = list.ZwrotTelefonGsm;
                listG.AdresZwrotu = zwrot;

                listG.IdTrackingu = list.TrackId;
                listG.Location = list.Location;
                listG.Incoterm = list.Incoterm;

                listG.Paczki = new List<PaczkaGlsDe>();
                foreach (var paczka in paczki)
                {
                    // Typ picks the parcel kind: null or 0 is an ordinary parcel, 1 is a return
                    // parcel, and any other value aborts the read.
                    if (paczka.Typ == null || paczka.Typ == 0)
                    {
                        var pacz = new PaczkaGlsDe();
                        pacz.IdListu = paczka.IdList;
                        pacz.IdHistorii = paczka.IdHistorii;
                        pacz.Numer = paczka.NumerPaczki;
                        // A null weight is read as 0.
                        pacz.Waga = paczka.Waga ?? 0;
                        var sPRef = paczka.Referencje;
                        pacz.Referencje = !string.IsNullOrWhiteSpace(sPRef) ? sPRef.Split(';').ToList() : new List<string>();
                        pacz.Uwagi = paczka.Uwagi;
                        pacz.IdTrackingu = paczka.TrackId;
                        pacz.Location = paczka.Location;

                        var uslugiPaczki = new UslugiGlsDe();
                        uslugiPaczki.KwotaPobrania = paczka.Pobranie ?? 0;
                        uslugiPaczki.ReferencjaPobrania = paczka.PobranieRef;
                        // Service flags are stored as text, and only the exact string "1" counts
                        // as true, so null, "0" or "true" all give false.
                        uslugiPaczki.DoreczenieDoSklepu = paczka.DorSklepDirect == "1";
                        uslugiPaczki.DoreczenieDoParcelShop = paczka.DorParcelshop == "1";
                        uslugiPaczki.ParcelShopId = paczka.ParcelshopId;
                        uslugiPaczki.AddOnliability = paczka.Ubezpieczenie ?? 0;
                        uslugiPaczki.Guaranteed24 = paczka.Guarante24 == "1";
                        uslugiPaczki.FlexDelivery = paczka.FlexDelivery == "1";
                        uslugiPaczki.ThinkGreen = paczka.ThinkGreen == "1";
                        uslugiPaczki.DocumentReturn = paczka.DocReturn == "1";
                        uslugiPaczki.Proof = paczka.Proof == "1";
                        uslugiPaczki.PrivateDelivery = paczka.PrivateDelivery == "1";
                        uslugiPaczki.ExWorks = paczka.ExWork == "1";
                        uslugiPaczki.Exchange = paczka.Exchange == "1";
                        // A null Express column maps to enum value 0; other numbers are cast as
                        // stored, even if the enum does not name them.
                        uslugiPaczki.Express = (UlsugaExpressGlsDe)(paczka.Express ?? 0);
                        uslugiPaczki.ExpressHour = paczka.ExpressHour;
                        pacz.Uslugi = uslugiPaczki;
                        listG.Paczki.Add(pacz);
                    }
                    else if (paczka.Typ == 1)
                    {
                        // Return parcels carry fewer fields than ordinary ones: no history id, no
                        // remarks and no services are copied.
                        var pacz = new PaczkaZwrotnaGlsDe();
                        pacz.IdListu = paczka.IdList;
                        pacz.Numer = paczka.NumerPaczki;
                        pacz.Waga = paczka.Waga ?? 0;
                        var sPRef = paczka.Referencje;
                        pacz.Referencje = !string.IsNullOrWhiteSpace(sPRef) ? sPRef.Split(';').ToList() : new List<string>();
                        pacz.IdTrackingu = paczka.TrackId;
                        pacz.Location = paczka.Location;
                        listG.PaczkiZwrotne.Add(pacz);
                    }
                    else
                    {
                        // One unknown parcel type fails the whole list, so no partial ListGlsDe is
                        // returned.
                        throw new InvalidOperationException($"Nie można rozpoznać typu paczki GLS DE: {paczka.Typ}");
                    }
                }

                // List-level services use the same mapping rules as the parcel services above, but
                // are handed over through SetUslugi instead of a property.
                var uslugi = new UslugiGlsDe();
                uslugi.KwotaPobrania = list.Pobranie ?? 0;
                uslugi.ReferencjaPobrania = list.PobranieRef;
                uslugi.DoreczenieDoSklepu = list.DorSklepDirect == "1";
                uslugi.DoreczenieDoParcelShop = list.DorParcelshop == "1";
                uslugi.ParcelShopId = list.ParcelshopId;
                uslugi.AddOnliability = list.Ubezpieczenie ?? 0;
                uslugi.Guaranteed24 = list.Guarante24 == "1";
                uslugi.FlexDelivery = list.FlexDelivery == "1";
                uslugi.ThinkGreen = list.ThinkGreen == "1";
                uslugi.DocumentReturn = list.DocReturn == "1";
                uslugi.Proof = list.Proof == "1";
                uslugi.PrivateDelivery = list.PrivateDelivery == "1";
                uslugi.ExWorks = list.ExWork == "1";
                uslugi.Exchange = list.Exchange == "1";
                uslugi.Express = (UlsugaExpressGlsDe)(list.Express ?? 0);
                uslugi.ExpressHour = list.ExpressHour;
                listG.SetUslugi(uslugi);

                return listG;
            }
        }

        /// <summary>
        /// Returns display rows for the account's GLS DE shipments exported between the two dates,
        /// optionally only those without a GLS manifest number.
        /// </summary>
        public List<WyswietlanyListGlsDe> GetListyGlsDe(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // The range is widened to whole days: a dataOd at 14:30 becomes 00:00:00 that day, and
            // dataDo becomes 23:59:59 of its day, so export times after 23:59:59.000 on that day
            // fall outside.
            var dataOdMin = new DateTime(dataOd.Year, dataOd.Month, dataOd.Day, 0, 0, 0);
            var dataDoMax = new DateTime(dataDo.Year, dataDo.Month, dataDo.Day, 23, 59, 59);

            using (var ctx = new FbDbContext(_connString))
            {
                // Account and date filters run in the database; the rest of the filtering below
                // runs in memory on the loaded rows.
                var listyBaza = ctx.List.Where(x => x.GuidKonta == guidKonta && 
                                                    x.DataEksportu >= dataOdMin && x.DataEksportu <= dataDoMax)
                    .ToList();

                if (!listyBaza.Any())
                    return new List<WyswietlanyListGlsDe>();

                // Only rows whose carrier code is GLS_DE are kept.
                listyBaza = listyBaza.Where(x => x.KodPrzewoznika == DispPrzewoznikKody.GLS_DE).ToList();
                // With bezmanifestu set, only shipments with no manifest number remain.
                if (bezmanifestu)
                    listyBaza = listyBaza.Where(x => x.NumerManifestGls == null).ToList();

                // If the filters leave no ids, an empty list is returned before any GlsDeList
                // query.
                var listyIds = listyBaza.Select(x => (long)x.Id).ToList();
                if (!listyIds.Any())
                    return new List<WyswietlanyListGlsDe>();

                // Splits the ids into groups, passing 1500 as the group size, so each Contains
                // query below sends a bounded list of ids to the database.
                var idGrupy = IntUtils.PodzielNaGrupy(listyIds, 1500);
                var glsDe = new List<GlsDeList>();
                foreach (var grupa in idGrupy)
                {
                    // GlsDeList rows are matched by the same Id as the List rows, and groups with
                    // no matches add nothing.
                    var wlasGrupy = ctx.GlsDeList.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList();
                    if (wlasGrupy.Any())
                        glsDe.AddRange(wlasGrupy);
                }

                // Both the GLS DE detail rows and the filtered List rows are passed on, so the
                // converter receives data from both tables.
                return ListGlsKonwerter.Konwertuj(glsDe, listyBaza);
            }
        }
    }
}

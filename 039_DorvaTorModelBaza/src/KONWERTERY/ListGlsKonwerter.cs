/*
 * Joins German GLS shipment rows with their general shipment (List) rows and turns each pair into
 * a WyswietlanyListGlsDe display object. Konwertuj walks the GLS rows in order, finds the List row
 * whose Id equals the GLS Id, and passes both rows to Pojedynczy. The output therefore has one
 * entry per GLS row, in the same order. Pojedynczy takes export and source data from the List row,
 * then the shipment data, four addresses, parcel counts and extra services from the GLS row.
 * Nullable dates fall back to DateTime.MinValue and nullable numbers fall back to 0.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{

    public static class ListGlsKonwerter
    {

        /// <summary>
        /// Each GLS row triggers a linear FirstOrDefault scan, so the cost grows with the product
        /// of both list sizes. For example, 200 GLS rows against 200 List rows means up to 40,000
        /// comparisons. If several List rows share an Id, the first one wins.
        /// </summary>
        public static List<WyswietlanyListGlsDe> Konwertuj(List<GlsDeList> pobraneGls, List<List> pobraneList)
        {
            var result = new List<WyswietlanyListGlsDe>();
            foreach (var gls in pobraneGls)
            {
                var list = pobraneList.FirstOrDefault(x => x.Id == (int)gls.Id);
                var konwertowany = Pojedynczy(gls, list);
                result.Add(konwertowany);
            }
            return result;
        }

        /// <summary>
        /// Requires both rows. MetodaEksportu, Pms, EtykietaWielkosc
        /// and EtykietaFormat are read with .Value, so a null in any of them throws
        /// InvalidOperationException. Missing DataEksportu or DataZamkniecia become DateTime.MinValue.
        /// </summary>
        private static WyswietlanyListGlsDe Pojedynczy(GlsDeList gls, List list)
        {
            var result = new WyswietlanyListGlsDe();
            result.ID = (int)gls.Id;
            result.NumerListu = list.NumerLp;
            result.DataEksportu = list.DataEksportu ?? System.DateTime.MinValue;
            result.DataZamkniecia = list.DataZamkniecia ?? System.DateTime.MinValue;
            result.NumerZamkniecia = list.NumerDwp;
            // dane eksortu
            result.MetodaEksportu = (DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum)list.MetodaEksportu.Value;
            result.IdPms = list.IdExt;
            result.NazwaBazy = list.NazwaBazy;
            result.NumerPms = list.NumerPms;
            result.Pms = (DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo)list.Pms.Value;

            result.NumerListu = gls.NumerListu;
            result.Referencje = gls.Referencje;
            result.NumerKlienta = gls.NrKlienta;
            result.DataNadania = gls.DataOdbioru ?? System.DateTime.MinValue;
            // Label size and format come from the GLS row and are cast with the same unchecked
            // casts as the export enums above.
            result.WielkoscEtykiety = (WielkoscEtykietyGlsDe)gls.EtykietaWielkosc.Value;
            result.FormatEtykiety = (FormatEtykietyGlsDe)gls.EtykietaFormat.Value;
            // The braces after each new AdresGlsDe() form a plain block, not an object
            // initializer. The statements in it run right after construction and only group the
            // assignments.
            var nad = new AdresGlsDe();
            {
                nad.Nazwa1 = gls.NadNazwa1;
                nad.Nazwa2 = gls.NadNazwa2;
                nad.Nazwa3 = gls.NadNazwa3;
                nad.Ulica1 = gls.NadUlica1;
                nad.Budynek1 = gls.NadBudynek1;
                nad.KodKraju = gls.NadKodKraju;
                nad.KodPocztowy = gls.NadKodPoczt;
                nad.Stan = gls.NadStan;
                nad.Miasto = gls.NadMiasto;
                nad.Uwagi = gls.NadUwagi;
                nad.OsKontaktowa = gls.NadKontakt;
                nad.Email = gls.NadEmail;
                nad.Telefon = gls.NadTelefon;
                nad.TelefonGsm = gls.NadTelefonGsm;
            }
            // The four addresses are built the same way from four column prefixes: Nad for the
            // alternative sender, Odb for the recipient, Pod for the pickup address and Zwrot for
            // the return address.
            result.NadawcaAlternatywny = nad;
            var odb = new AdresGlsDe();
            {
                odb.Nazwa1 = gls.OdbNazwa1;
                odb.Nazwa2 = gls.OdbNazwa2;
                odb.Nazwa3 = gls.OdbNazwa3;
                odb.Ulica1 = gls.OdbUlica1;
                odb.Budynek1 = gls.OdbBudynek1;
                odb.KodKraju = gls.OdbKodKraju;
                odb.KodPocztowy = gls.OdbKodPoczt;
                odb.Stan = gls.OdbStan;
                odb.Miasto = gls.OdbMiasto;
                odb.Uwagi = gls.OdbUwagi;
                odb.OsKontaktowa = gls.OdbKontakt;
                odb.Email = gls.OdbEmail;
                odb.Telefon = gls.OdbTelefon;
                odb.TelefonGsm = gls.OdbTelefonGsm;
            }
            result.Odbiorca = odb;
            var pod = new AdresGlsDe();
            {
                pod.Nazwa1 = gls.PodNazwa1;
                pod.Nazwa2 = gls.PodNazwa2;
                pod.Nazwa3 = gls.PodNazwa3;
                pod.Ulica1 = gls.PodUlica1;
                pod.Budynek1 = gls.PodBudynek1;
                pod.KodKraju = gls.PodKodKraju;
                pod.KodPocztowy = gls.PodKodPoczt;
                pod.Stan = gls.PodStan;
                pod.Miasto = gls.PodMiasto;
                pod.Uwagi = gls.PodUwagi;
                pod.OsKontaktowa = gls.PodKontakt;
                pod.Email = gls.PodEmail;
                pod.Telefon = gls.PodTelefon;
                pod.TelefonGsm = gls.PodTelefonGsm;
            }
            result.AdresPodjecia = pod;
            var zw = new AdresGlsDe();
            {
                zw.Nazwa1 = gls.ZwrotNazwa1;
                zw.Nazwa2 = gls.ZwrotNazwa2;
                zw.Nazwa3 = gls.ZwrotNazwa3;
                zw.Ulica1 = gls.ZwrotUlica1;
                zw.Budynek1 = gls.ZwrotBudynek1;
                zw.KodKraju = gls.ZwrotKodKraju;
                zw.KodPocztowy = gls.ZwrotKodPoczt;
                zw.Stan = gls.ZwrotStan;
                zw.Miasto = gls.ZwrotMiasto;
                zw.Uwagi = gls.ZwrotUwagi;
                zw.OsKontaktowa = gls.ZwrotKontakt;
                zw.Email = gls.ZwrotEmail;
                zw.Telefon = gls.ZwrotTelefon;
                zw.TelefonGsm = gls.ZwrotTelefonGsm;
            }
            result.AdresZwrotu = zw;
            result.IdTrackingu = gls.TrackId;
            result.Location = gls.Location;
            result.Incoterm = gls.Incoterm;
            // A missing parcel count becomes 0 before the cast to int, so a null column reads as
            // zero parcels.
            result.LiczbaPaczek = (int)(gls.LiPaczek ?? 0);
            result.LiczbaPaczekZwrotnych = (int)(gls.LiPaczekZwrot ?? 0);
            var uslugi = new UslugiGlsDe();
            {
                uslugi.KwotaPobrania = gls.Pobranie ?? 0;
                uslugi.ReferencjaPobrania = gls.PobranieRef;
                // A yes/no service column counts as true only when it holds exactly the string
                // "1". Null, "0", " 1" or any other text gives false.
                uslugi.DoreczenieDoSklepu = (gls.DorSklepDirect == "1");
                uslugi.DoreczenieDoParcelShop = (gls.DorParcelshop == "1");
                uslugi.ParcelShopId = gls.ParcelshopId;
                uslugi.AddOnliability = gls.Ubezpieczenie ?? 0;
                uslugi.Guaranteed24 = (gls.Guarante24 == "1");
                uslugi.FlexDelivery = (gls.FlexDelivery == "1");
                uslugi.ThinkGreen = (gls.ThinkGreen == "1");
                uslugi.DocumentReturn = (gls.DocReturn == "1");
                uslugi.Proof = (gls.Proof == "1");
                uslugi.PrivateDelivery = (gls.PrivateDelivery == "1");
                uslugi.ExWorks = (gls.ExWork == "1");
                uslugi.Exchange = (gls.Exchange == "1");
                // A missing Express value becomes 0 before the cast, so it maps to the enum member
                // with value 0, if there is one.
                uslugi.Express = (UlsugaExpressGlsDe)(gls.Express ?? 0);
            }
            result.UslugiDodatkowe = uslugi;
            return result;
        }

    }
}

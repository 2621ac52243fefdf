/*
 * Builds the text of one SQL Server query that lists documents from up to three sources: trade
 * documents, warehouse documents and orders. Each source is selected by the type lists held in the
 * settings object. Get appends one SELECT for each source whose list is non-empty, joins them with
 * UNION and closes with an ORDER BY that applies to the whole result. The three private builders
 * write into one shared StringBuilder and must emit the same number of columns in the same order,
 * so any column a source lacks is filled with an empty string or zero. Each branch then applies
 * the same number, barcode, id and date filters to its own table.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.HELPERS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.WFMAG
{
    /// <summary>
    /// Holds the program version and the download settings for the life of the instance. Each call
    /// to Get builds a fresh local string and changes no field, so one instance can serve repeated
    /// calls with different filters.
    /// </summary>
    public class SelectWfMagDokumenty
    {
        /// <summary>
        /// Compared against 7.81.0 in each builder. From that version on, the contractor's company
        /// phone column is read; below it, an empty string takes its place so the column count
        /// stays the same.
        /// </summary>
        private readonly Version _wersjaWfMaga;
        /// <summary>
        /// Supplies the three type lists. They decide which sources enter the union and which type
        /// signatures or order types each source filters on.
        /// </summary>
        private readonly MODEL.USTAWIENIA.PobieraneDokumenty _ustawienia;

        /// <summary>
        /// Both arguments are required, and a null in either throws ArgumentNullException at
        /// construction. This lets the builders use the fields later without null checks.
        /// </summary>
        public SelectWfMagDokumenty(Version wersjaWfMaga, MODEL.USTAWIENIA.PobieraneDokumenty ustawienia)
        {
            _wersjaWfMaga = wersjaWfMaga ?? throw new ArgumentNullException("wersjaWfMaga");
            _ustawienia = ustawienia ?? throw new ArgumentNullException("ustawienia");
        }

        /// <summary>
        /// Returns SQL text only and does not run it. filtrDaty picks the date condition, and
        /// dataOd and dataDo are read only for the OdWybranej and ZakresDat choices. numerDokumentu
        /// and kodKreskowy are skipped when null or whitespace, and idObiektu restricts the result
        /// to one document id only when it is above zero. At least one of the three type lists must
        /// be non-empty for the text to contain a SELECT before the ORDER BY.
        /// </summary>
        public string Get(FiltrDaty filtrDaty, DateTime dataOd, DateTime dataDo, string numerDokumentu, string kodKreskowy, int idObiektu)
        {
            var query = new StringBuilder();

            // Trade documents go first when requested. SQL Server takes the column names of a
            // UNION result from its first SELECT, so whenever this branch is present its aliases
            // name the result columns.
            if (_ustawienia.PobieraneDokumentyHandlowe.Any())
            {
                DokumentyHandlowe(filtrDaty, dataOd, dataDo, numerDokumentu, kodKreskowy, idObiektu, query);
            }
            if (_ustawienia.PobieraneDokumentyMagazynowe.Any())
            {
                // UNION is inserted only when an earlier branch has already written text, so the
                // first branch present never starts with it. For example, with only warehouse and
                // order types set, the text is the warehouse SELECT, then UNION, then the order
                // SELECT.
                if (query.Length > 0)
                {
                    // Plain UNION rather than UNION ALL drops rows that are identical in every
                    // column.
                    query.AppendLine("  UNION ");
                }
                DokumentyMagazynowe(filtrDaty, dataOd, dataDo, numerDokumentu, kodKreskowy, idObiektu, query);
            }
            // Orders come last. With all three lists set, the text reads trade SELECT, UNION,
            // warehouse SELECT, UNION, order SELECT, then ORDER BY.
            if (_ustawienia.PobieraneTypyZamowien.Any())
            {
                if (query.Length > 0)
                {
                    query.AppendLine("  UNION   ");
                }
                Zamowienia(filtrDaty, dataOd, dataDo, numerDokumentu, kodKreskowy, idObiektu, query);
            }

            // The ordering is positional over the whole union. Column 8 is the document number and
            // column 1 the document id in every branch, so rows sort by number and then by id.
            // Adding or moving a column before position 8 in any builder changes what is sorted
            // on.
            query.AppendLine(" ORDER BY 8,1 ASC ");

            return query.ToString();
        }

        /// <summary>
        /// Appends the SELECT for orders from ZAMOWIENIE. It writes no semicolon or ORDER BY of its
        /// own, so Get can append UNION or the final ORDER BY after it.
        /// </summary>
        private void Zamowienia(FiltrDaty filtrDaty, DateTime dataOd, DateTime dataDo, string numerDokumentu, string kodKreskowy, int idObiektu, StringBuilder query)
        {
            query.AppendLine("select  ");
            query.AppendLine("  zam.ID_ZAMOWIENIA AS " + Kolumny.DOK_ID + ", ");
            query.AppendLine("    zam.ID_MAGAZYNU AS " + Kolumny.DOK_ID_MAGAZYNU + ", ");
            query.AppendLine("    mag.SYMBOL AS " + Kolumny.DOK_MAGAZYN + ", ");
            // The literal kind code lets a caller tell which table a row came from, since ids in
            // the three tables can coincide. It is '2' here, '1' for trade documents and '0' for
            // warehouse documents.
            query.AppendLine("    '2' AS " + Kolumny.DOK_RODZAJ + ", ");
            // The numeric order type is cast to text so that this position holds text, matching
            // the empty string that warehouse documents put here.
            query.AppendLine("    CAST(zam.TYP AS VARCHAR(2)) AS " + Kolumny.DOK_TYP + ", ");
            query.AppendLine("    '0' AS " + Kolumny.DOK_TYP_ID + ", ");
            // Maps type 1 to the signature ZO and type 2 to ZD, the reverse of the mapping used
            // for the WHERE clause below. Any other type gives NULL.
            query.AppendLine("  (CASE WHEN zam.TYP = '1' THEN 'ZO' ");
            query.AppendLine("      WHEN zam.TYP = '2' THEN 'ZD' ");
            query.AppendLine("    END) AS " + Kolumny.DOK_TYP_SYGN + ", ");
            query.AppendLine("    zam.NUMER AS " + Kolumny.DOK_NUMER + ", ");
            query.AppendLine("    zam.FORMA_PLATNOSCI AS " + Kolumny.DOK_FP + ", ");
            query.AppendLine("    zam.DATA AS " + Kolumny.DOK_DATA_WYST + ", ");
            query.AppendLine("    zam.SYM_WAL AS " + Kolumny.DOK_WALUTA + ", ");
            query.AppendLine("    zam.UWAGI AS " + Kolumny.DOK_UWAGI + ",  ");
            query.AppendLine("    zam.ID_KONTRAHENTA AS " + Kolumny.KOH_ID + ", ");
            query.AppendLine("    zam.WARTOSC_BRUTTO AS " + Kolumny.DOK_WART_BRUTTO + ", ");
            query.AppendLine("    zam.WARTOSC_BRUTTO_WAL AS " + Kolumny.DOK_WART_BRUTTO_WAL + ", ");
            query.AppendLine("    mop.NAZWA AS " + Kolumny.DOK_NAZWA_OPERATORA_PRZESYLKI + ", ");
            query.AppendLine("    zam.NUMER_PRZESYLKI AS " + Kolumny.DOK_NUMER_PRZESYLKI + ", ");
            query.AppendLine("     zam.NR_ZAMOWIENIA_KLIENTA AS " + Kolumny.DOK_NUMER_TRANSAKCJI + ", ");
            query.AppendLine("     zam.KOD_KRESKOWY AS " + Kolumny.DOK_KOD_KRESKOWY + ", ");
            // This correlated subquery sums item weight times ordered quantity over all items of
            // this order, scaled to kilograms by the article's weight unit. An empty unit or kg is
            // used as is, t is multiplied by 1000, dkg divided by 100 and g divided by 1000. For
            // example, an article of 250 g ordered 4 times adds 250 * 4 / 1000 = 1. An unlisted
            // unit gives NULL for that item, which SUM skips, and an order without items gives
            // NULL.
            query.AppendLine("    '" + Kolumny.DOK_WAGA + "' = (SELECT SUM( ");
            query.AppendLine("  CASE ");
            query.AppendLine("  WHEN waga_art.JED_WAGI = '' THEN waga_art.WAGA * waga_pzam.ZAMOWIONO ");
            query.AppendLine("  WHEN waga_art.JED_WAGI = 't' THEN waga_art.WAGA * waga_pzam.ZAMOWIONO * 1000  ");
            query.AppendLine("  WHEN waga_art.JED_WAGI = 'kg' THEN waga_art.WAGA * waga_pzam.ZAMOWIONO ");
            query.AppendLine("  WHEN waga_art.JED_WAGI = 'dkg' THEN waga_art.WAGA * waga_pzam.ZAMOWIONO / 100 ");
            query.AppendLine("  WHEN waga_art.JED_WAGI = 'g' THEN waga_art.WAGA * waga_pzam.ZAMOWIONO / 1000 ");
            query.AppendLine("    END) as WAGA ");
            query.AppendLine("  FROM ZAMOWIENIE waga_zam ");
            query.AppendLine("  LEFT OUTER JOIN POZYCJA_ZAMOWIENIA waga_pzam ON waga_zam.ID_ZAMOWIENIA = waga_pzam.ID_ZAMOWIENIA");
            query.AppendLine("  LEFT OUTER JOIN ARTYKUL waga_art ON waga_pzam.ID_ARTYKULU = waga_art.ID_ARTYKULU");
            query.AppendLine("  WHERE waga_zam.ID_ZAMOWIENIA = zam.ID_ZAMOWIENIA),");
            // Amount still due is the gross value minus the advance; for example, 500 - 200 = 300.
            // Warehouse documents put 0 in this position and trade documents their own POZOSTALO
            // column.
            query.AppendLine(" zam.WARTOSC_BRUTTO - zam.ZALICZKA AS " + Kolumny.DOK_POZOSTALO + ", ");
            query.AppendLine("    koh.NAZWA AS " + Kolumny.KOH_NAZWA + ", ");
            query.AppendLine("    koh.NAZWA_PELNA AS " + Kolumny.KOH_NAZWA_PELNA + ", ");
            query.AppendLine("    koh.NIP AS " + Kolumny.KOH_NIP + ", ");
            query.AppendLine("    koh.SYM_KRAJU AS " + Kolumny.ADR_KRAJ + ", ");
            // Looks up the country name by symbol. TOP 1 keeps the result a single value even if
            // several KRAJE rows share a symbol, and a missing symbol gives NULL.
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = koh.SYM_KRAJU) AS " + Kolumny.ADR_KRAJ_NAZWA + ",");
            query.AppendLine("    koh.KOD_POCZTOWY AS " + Kolumny.ADR_KOD_POCZT + ", ");
            query.AppendLine("    koh.MIEJSCOWOSC AS " + Kolumny.ADR_MIEJSCOWOSC + ", ");
            query.AppendLine("    koh.ULICA_LOKAL AS " + Kolumny.ADR_ULICA + ",  ");
            query.AppendLine("    koh.ADRES_EMAIL AS " + Kolumny.ADR_EMAIL + ", ");
            // This is the same version switch as in the other builders. Both outcomes emit exactly
            // one column, so the union stays aligned.
            query.AppendLine(_wersjaWfMaga >= new Version(7, 81, 0) ? "koh.TELEFON_FIRMOWY AS " + Kolumny.ADR_TELEFON + ", " : "'' AS " + Kolumny.ADR_TELEFON + ", ");
            // The md columns describe the contractor's home delivery place, reached through
            // KONTRAHENT.ID_MIEJSCA_DOSTAWY_DOM.
            query.AppendLine("  koh.ID_MIEJSCA_DOSTAWY_DOM AS " + Kolumny.MD_ID + ", ");
            query.AppendLine("  md.SYM_KRAJU AS " + Kolumny.MD_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md.SYM_KRAJU) AS " + Kolumny.MD_KRAJ_NAZWA + ",");
            query.AppendLine("   md.KOD_POCZTOWY AS " + Kolumny.MD_KOD_POCZT + ", ");
            query.AppendLine("  md.MIEJSCOWOSC AS " + Kolumny.MD_MIEJSCOWOSC + ", ");
            query.AppendLine("  md.ULICA_LOKAL AS " + Kolumny.MD_ULICA + ",  ");
            query.AppendLine("  md.FIRMA AS " + Kolumny.MD_FIRMA + ", ");
            query.AppendLine("  md.ODBIORCA AS " + Kolumny.MD_ODBIORCA + ",");
            query.AppendLine("  md.TEL AS " + Kolumny.MD_TELEFON + ", ");
            query.AppendLine("  md.KOD_PUNKTU AS " + Kolumny.MD_KOD_PUNKTU + ",");
            // The md_w columns come from the delivery place named on this order's DOSTAWA row.
            query.AppendLine("  dost.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_DOK_ID + ", ");
            query.AppendLine("  md_w.SYM_KRAJU AS " + Kolumny.MD_DOK_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_w.SYM_KRAJU) AS " + Kolumny.MD_DOK_KRAJ_NAZWA + ",");
            query.AppendLine("  md_w.KOD_POCZTOWY AS " + Kolumny.MD_DOK_KOD_POCZT + ", ");
            query.AppendLine("  md_w.MIEJSCOWOSC AS " + Kolumny.MD_DOK_MIEJSCOWOSC + ", ");
            query.AppendLine("  md_w.ULICA_LOKAL AS " + Kolumny.MD_DOK_ULICA + ",  ");
            query.AppendLine("  md_w.FIRMA AS " + Kolumny.MD_DOK_FIRMA + ", ");
            query.AppendLine("  md_w.ODBIORCA AS " + Kolumny.MD_DOK_ODBIORCA + ",");
            query.AppendLine("  md_w.TEL AS " + Kolumny.MD_DOK_TELEFON + ", ");
            query.AppendLine("md_w.KOD_PUNKTU AS " + Kolumny.MD_DOK_KOD_PUNKTU + ",");
            // The md_punkt columns come from the contractor's delivery place with the highest id
            // among those of address type 1, picked by the subquery in the last join.
            query.AppendLine("md_punkt.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_PKT_ID + ", \r\nmd_punkt.SYM_KRAJU AS " + Kolumny.MD_PKT_KRAJ + ",\r\n(SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_punkt.SYM_KRAJU) AS " + Kolumny.MD_PKT_KRAJ_NAZWA + ", \r\n  md_punkt.KOD_POCZTOWY AS " + Kolumny.MD_PKT_KOD_POCZT + ", \r\n  md_punkt.MIEJSCOWOSC AS " + Kolumny.MD_PKT_MIEJSCOWOSC + ", \r\n  md_punkt.ULICA_LOKAL AS " + Kolumny.MD_PKT_ULICA + ",  \r\n  md_punkt.FIRMA AS " + Kolumny.MD_PKT_FIRMA + ", \r\n  md_punkt.ODBIORCA AS " + Kolumny.MD_PKT_ODBIORCA + ",\r\n  md_punkt.TEL AS " + Kolumny.MD_PKT_TELEFON + ", \r\nmd_punkt.KOD_PUNKTU AS " + Kolumny.MD_PKT_KOD_PUNKTU + ",");
            query.AppendLine("dost.ID_FORMY_DOSTAWY AS " + Kolumny.DOST_FORMA_DOSTAWY_ID + ",\r\nforma_dost.NAZWA AS " + Kolumny.DOST_FORMA_DOSTAWY + ",");
            query.AppendLine("    kon.IMIE AS " + Kolumny.KON_IMIE + ", ");
            query.AppendLine("    kon.NAZWISKO AS " + Kolumny.KON_NAZWISKO + ", ");
            query.AppendLine("    kon.TEL AS " + Kolumny.KON_TELEFON + ", ");
            query.AppendLine("    kon.TEL_KOM AS " + Kolumny.KON_TELFON_KOM + ", ");
            query.AppendLine("    kon.E_MAIL AS " + Kolumny.KON_EMAIL + ", ");
            // The ten generic POLE columns close the list in each branch, keeping the total column
            // count equal for the union.
            query.AppendLine("  zam.POLE1, zam.POLE2, zam.POLE3, zam.POLE4, zam.POLE5,zam.POLE6, zam.POLE7, zam.POLE8, zam.POLE9, zam.POLE10");
            // Every join is LEFT OUTER, so an order is listed even without a warehouse,
            // contractor, delivery or contact row. Columns from a missing table come back NULL.
            query.AppendLine("FROM ZAMOWIENIE zam WITH (NOLOCK)");
            query.AppendLine("LEFT OUTER JOIN MAGAZYN mag WITH (NOLOCK) ON (zam.ID_MAGAZYNU = mag.ID_MAGAZYNU)");
            query.AppendLine("  LEFT OUTER JOIN KONTRAHENT koh WITH (NOLOCK) ON (zam.ID_KONTRAHENTA = koh.ID_KONTRAHENTA)");
            query.AppendLine("  LEFT OUTER JOIN MIEJSCE_DOSTAWY md WITH (NOLOCK) ON (koh.ID_MIEJSCA_DOSTAWY_DOM = md.ID_MIEJSCA_DOSTAWY)  ");
            query.AppendLine("  LEFT OUTER JOIN DOSTAWA dost WITH(NOLOCK) ON (zam.ID_ZAMOWIENIA = dost.ID_ZAMOWIENIA)");
            query.AppendLine("LEFT OUTER JOIN FORMA_DOSTAWY forma_dost WITH (NOLOCK) ON (dost.ID_FORMY_DOSTAWY = forma_dost .ID_FORMY_DOSTAWY) ");
            query.AppendLine("  LEFT OUTER JOIN MIEJSCE_DOSTAWY md_w WITH (NOLOCK) ON (dost.ID_MIEJSCA_DOSTAWY = md_w.ID_MIEJSCA_DOSTAWY)");
            // DOMYSLNY = 1 sits in the ON clause rather than in WHERE, so orders whose contractor
            // has no default contact are kept, with NULL contact columns.
            query.AppendLine("  LEFT OUTER JOIN KONTAKT kon WITH (NOLOCK) ON kon.ID_KONTRAHENTA = koh.ID_KONTRAHENTA ");
            query.AppendLine("      AND kon.DOMYSLNY = 1 ");
            query.AppendLine(" LEFT OUTER JOIN MAG_OPERATOR_PRZESYLKI mop ON (zam.ID_OPERATORA_PRZESYLKI = mop.ID_OPERATORA_PRZESYLKI) ");
            // The subquery orders the contractor's address-type-1 places by id, descending, and
            // takes the first, so md_punkt is the one with the largest id. If there is none, its
            // columns are NULL.
            query.AppendLine(" LEFT OUTER  JOIN MIEJSCE_DOSTAWY md_punkt WITH(NOLOCK) ON (md_punkt.ID_MIEJSCA_DOSTAWY = (\r\n  select top 1 miejsca.ID_MIEJSCA_DOSTAWY from MIEJSCE_DOSTAWY miejsca\r\n  where miejsca.ID_KONTRAHENTA = koh.ID_KONTRAHENTA   and miejsca.TYP_ADRESU = 1 \r\norder by miejsca.ID_MIEJSCA_DOSTAWY desc ) ) ");
            query.AppendLine("WHERE");

            // Translates the setting codes into the numeric TYP values stored on orders: ZO
            // becomes 1 and ZD becomes 2. Other entries are ignored. The codes are then joined by
            // Laczenie.ZlaczStringi with a comma separator to form the IN list.
            List<string> wybraneTypy = new List<string>();
            if (_ustawienia.PobieraneTypyZamowien.Contains("ZO"))
            {
                wybraneTypy.Add("1");
            }
            if (_ustawienia.PobieraneTypyZamowien.Contains("ZD"))
            {
                wybraneTypy.Add("2");
            }

            query.AppendLine(" zam.TYP IN (" + Laczenie.ZlaczStringi(wybraneTypy, ",") + ") ");
            // The number is matched with LIKE, so a caller can pass SQL wildcards such as % for
            // partial matches. Each single quote is doubled so that it stays inside the string
            // literal.
            if (!string.IsNullOrWhiteSpace(numerDokumentu))
            {
                query.AppendLine("  AND zam.NUMER LIKE '" + numerDokumentu.Replace("'", "''") + "'");
            }
            // The barcode uses =, so it must match exactly and wildcards have no effect. Quotes
            // are doubled as for the number.
            if (!string.IsNullOrWhiteSpace(kodKreskowy))
            {
                query.AppendLine("  AND zam.KOD_KRESKOWY = '" + kodKreskowy.Replace("'", "''") + "'");
            }
            // An id of 0 or below means no id filter.
            if (idObiektu > 0)
            {
                query.AppendLine($"AND zam.ID_ZAMOWIENIA = {idObiektu}");
            }
            // Wszystkie skips this whole block, so no date condition is added.
            if (filtrDaty != FiltrDaty.Wszystkie)
            {
                // DATA is compared as a whole number of days counted from 28 December 1800, so
                // every date bound is converted to that count. Casting TotalDays to int truncates,
                // which drops the time of day: 10.75 days becomes 10. For example, 7 January 1801
                // is day 10.
                DateTime dataBazowa = new DateTime(1800, 12, 28);
                // This is the day count of today. Dzisiaj uses it as is, Wczoraj subtracts 1,
                // Z3Dni subtracts 2 (today plus the two days before), Tydzien subtracts 7, Miesiac
                // 30 and DwaMiesiace 60. With today as day N, Tydzien gives DATA >= N - 7.
                int iloscDni = (int)(DateTime.Now - dataBazowa).TotalDays;

                if (filtrDaty == FiltrDaty.DwaMiesiace)
                {
                    query.AppendLine("  AND zam.DATA >= " + (iloscDni - 60).ToString());
                    // Each case appends exactly one condition and returns, so at most one date
                    // bound is ever added. A value that matches no case adds none.
                    return;
                }

                if (filtrDaty == FiltrDaty.Dzisiaj)
                {
                    query.AppendLine(" AND zam.DATA >= " + (iloscDni.ToString()));
                    return;
                }

                if (filtrDaty == FiltrDaty.Miesiac)
                {
                    query.AppendLine(" AND zam.DATA >= " + (iloscDni - 30).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Tydzien)
                {
                    query.AppendLine(" AND zam.DATA >= " + (iloscDni - 7).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Wczoraj)
                {
                    query.AppendLine(" AND zam.DATA >= " + (iloscDni - 1).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Z3Dni)
                {
                    query.AppendLine(" AND zam.DATA >= " + (iloscDni - 2).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.OdWybranej)
                {
                    // This case sets a lower bound only; dataDo is not read here.
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    query.AppendLine(" AND zam.DATA >= " + (przedzialOd).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.ZakresDat)
                {
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    int przedzialDo = (int)(dataDo - dataBazowa).TotalDays;
                    // BETWEEN includes both ends, so a range from day 10 to day 12 keeps DATA
                    // values 10, 11 and 12.
                    query.AppendLine($" AND zam.DATA BETWEEN {przedzialOd} AND {przedzialDo}");
                    return;
                }
            }

        }

        /// <summary>
        /// Appends the SELECT for warehouse documents, in the same column order as the other
        /// builders. Columns with no source in a warehouse document are filled with '' or 0 to keep
        /// positions aligned, among them payment form, currency gross value, shipment data and
        /// amount due.
        /// </summary>
        private void DokumentyMagazynowe(FiltrDaty filtrDaty, DateTime dataOd, DateTime dataDo, string numerDokumentu, string kodKreskowy, int idObiektu, StringBuilder query)
        {
            query.AppendLine(" select ");
            query.AppendLine("    dm.ID_DOK_MAGAZYNOWEGO AS " + Kolumny.DOK_ID + ", ");
            query.AppendLine("    dm.ID_MAGAZYNU AS " + Kolumny.DOK_ID_MAGAZYNU + ", ");
            query.AppendLine("    mag.SYMBOL AS " + Kolumny.DOK_MAGAZYN + ", ");
            // '0' marks warehouse rows. The empty DOK_TYP that follows fills the position that
            // orders and trade documents use for their type.
            query.AppendLine("  '0' AS " + Kolumny.DOK_RODZAJ + ", ");
            query.AppendLine("  '' AS " + Kolumny.DOK_TYP + ", ");
            query.AppendLine("    dm.ID_TYPU AS " + Kolumny.DOK_TYP_ID + ", ");
            query.AppendLine("    tdm.SYGNATURA AS " + Kolumny.DOK_TYP_SYGN + ", ");
            query.AppendLine("    dm.NUMER AS " + Kolumny.DOK_NUMER + ", ");
            query.AppendLine("    '' AS " + Kolumny.DOK_FP + ", ");
            query.AppendLine("    dm.DATA AS " + Kolumny.DOK_DATA_WYST + ", ");
            query.AppendLine("    dm.SYM_WAL_DM AS " + Kolumny.DOK_WALUTA + ", ");
            query.AppendLine("    dm.UWAGI AS " + Kolumny.DOK_UWAGI + ", ");
            query.AppendLine("    dm.ID_KONTRAHENTA AS " + Kolumny.KOH_ID + ", ");
            query.AppendLine("    dm.WARTOSC_BRUTTO AS " + Kolumny.DOK_WART_BRUTTO + ", ");
            query.AppendLine("    0 AS " + Kolumny.DOK_WART_BRUTTO_WAL + ", ");
            query.AppendLine("    '' AS " + Kolumny.DOK_NAZWA_OPERATORA_PRZESYLKI + ", ");
            query.AppendLine("    '' AS " + Kolumny.DOK_NUMER_PRZESYLKI + ", ");
            query.AppendLine("     '' AS " + Kolumny.DOK_NUMER_TRANSAKCJI + ", ");
            query.AppendLine("     dm.KOD_KRESKOWY AS " + Kolumny.DOK_KOD_KRESKOWY + ", ");
            // Uses the same kilogram conversion as for orders, multiplying by the warehouse item
            // quantity ILOSC. An item with an unlisted unit adds nothing to the sum.
            query.AppendLine("    '" + Kolumny.DOK_WAGA + "' = (SELECT SUM(");
            query.AppendLine("      CASE ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = '' THEN waga_art.WAGA * waga_pdm.ILOSC");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 't' THEN waga_art.WAGA * waga_pdm.ILOSC * 1000");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'kg' THEN waga_art.WAGA * waga_pdm.ILOSC");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'dkg' THEN waga_art.WAGA * waga_pdm.ILOSC / 100");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'g' THEN waga_art.WAGA * waga_pdm.ILOSC / 1000");
            query.AppendLine("      END) as WAGA");
            query.AppendLine("      FROM DOKUMENT_MAGAZYNOWY waga_dm");
            query.AppendLine("          LEFT OUTER JOIN POZYCJA_DOKUMENTU_MAGAZYNOWEGO waga_pdm ON waga_dm.ID_DOK_MAGAZYNOWEGO = waga_pdm.ID_DOK_MAGAZYNOWEGO");
            query.AppendLine("          LEFT OUTER JOIN ARTYKUL waga_art ON waga_pdm.ID_ARTYKULU = waga_art.ID_ARTYKULU");
            query.AppendLine("      WHERE waga_dm.ID_DOK_MAGAZYNOWEGO = dm.ID_DOK_MAGAZYNOWEGO),");
            query.AppendLine("    0 AS " + Kolumny.DOK_POZOSTALO + ", ");
            query.AppendLine("    koh.NAZWA AS " + Kolumny.KOH_NAZWA + ", ");
            query.AppendLine("    koh.NAZWA_PELNA AS " + Kolumny.KOH_NAZWA_PELNA + ", ");
            query.AppendLine("    koh.NIP AS " + Kolumny.KOH_NIP + ", ");
            query.AppendLine("    koh.SYM_KRAJU AS " + Kolumny.ADR_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = koh.SYM_KRAJU) AS " + Kolumny.ADR_KRAJ_NAZWA + ",");
            query.AppendLine("    koh.KOD_POCZTOWY AS " + Kolumny.ADR_KOD_POCZT + ", ");
            query.AppendLine("    koh.MIEJSCOWOSC AS " + Kolumny.ADR_MIEJSCOWOSC + ", ");
            query.AppendLine("    koh.ULICA_LOKAL AS " + Kolumny.ADR_ULICA + ", ");
            query.AppendLine("    koh.ADRES_EMAIL AS " + Kolumny.ADR_EMAIL + ", ");
            query.AppendLine(_wersjaWfMaga >= new Version(7, 81, 0) ? "koh.TELEFON_FIRMOWY AS " + Kolumny.ADR_TELEFON + ", " : "'' AS " + Kolumny.ADR_TELEFON + ", ");
            query.AppendLine("    koh.ID_MIEJSCA_DOSTAWY_DOM AS " + Kolumny.MD_ID + ", ");
            query.AppendLine("    md.SYM_KRAJU AS " + Kolumny.MD_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md.SYM_KRAJU) AS " + Kolumny.MD_KRAJ_NAZWA + ",");
            query.AppendLine("    md.KOD_POCZTOWY AS " + Kolumny.MD_KOD_POCZT + ", ");
            query.AppendLine("    md.MIEJSCOWOSC AS " + Kolumny.MD_MIEJSCOWOSC + ", ");
            query.AppendLine("    md.ULICA_LOKAL AS " + Kolumny.MD_ULICA + ", ");
            query.AppendLine("    md.FIRMA AS " + Kolumny.MD_FIRMA + ", ");
            query.AppendLine("    md.ODBIORCA AS " + Kolumny.MD_ODBIORCA + ", ");
            query.AppendLine("    md.TEL AS " + Kolumny.MD_TELEFON + ", ");
            query.AppendLine("    md.KOD_PUNKTU AS " + Kolumny.MD_KOD_PUNKTU + ",");
            query.AppendLine("  dost.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_DOK_ID + ", ");
            query.AppendLine("  md_w.SYM_KRAJU AS " + Kolumny.MD_DOK_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_w.SYM_KRAJU) AS " + Kolumny.MD_DOK_KRAJ_NAZWA + ",");
            query.AppendLine("  md_w.KOD_POCZTOWY AS " + Kolumny.MD_DOK_KOD_POCZT + ", ");
            query.AppendLine("  md_w.MIEJSCOWOSC AS " + Kolumny.MD_DOK_MIEJSCOWOSC + ", ");
            query.AppendLine("  md_w.ULICA_LOKAL AS " + Kolumny.MD_DOK_ULICA + ",  ");
            query.AppendLine("  md_w.FIRMA AS " + Kolumny.MD_DOK_FIRMA + ", ");
            query.AppendLine("  md_w.ODBIORCA AS " + Kolumny.MD_DOK_ODBIORCA + ",");
            query.AppendLine("  md_w.TEL AS " + Kolumny.MD_DOK_TELEFON + ", ");
            query.AppendLine("  md_w.KOD_PUNKTU AS " + Kolumny.MD_DOK_KOD_PUNKTU + ",");
            query.AppendLine("md_punkt.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_PKT_ID + ", \r\nmd_punkt.SYM_KRAJU AS " + Kolumny.MD_PKT_KRAJ + ",\r\n(SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_punkt.SYM_KRAJU) AS " + Kolumny.MD_PKT_KRAJ_NAZWA + ", \r\n  md_punkt.KOD_POCZTOWY AS " + Kolumny.MD_PKT_KOD_POCZT + ", \r\n  md_punkt.MIEJSCOWOSC AS " + Kolumny.MD_PKT_MIEJSCOWOSC + ", \r\n  md_punkt.ULICA_LOKAL AS " + Kolumny.MD_PKT_ULICA + ",  \r\n  md_punkt.FIRMA AS " + Kolumny.MD_PKT_FIRMA + ", \r\n  md_punkt.ODBIORCA AS " + Kolumny.MD_PKT_ODBIORCA + ",\r\n  md_punkt.TEL AS " + Kolumny.MD_PKT_TELEFON + ", \r\nmd_punkt.KOD_PUNKTU AS " + Kolumny.MD_PKT_KOD_PUNKTU + ",");
            query.AppendLine("dost.ID_FORMY_DOSTAWY AS " + Kolumny.DOST_FORMA_DOSTAWY_ID + ",\r\nforma_dost.NAZWA AS " + Kolumny.DOST_FORMA_DOSTAWY + ",");
            query.AppendLine("    kon.IMIE AS " + Kolumny.KON_IMIE + ", ");
            query.AppendLine("    kon.NAZWISKO AS " + Kolumny.KON_NAZWISKO + ", ");
            query.AppendLine("    kon.TEL AS " + Kolumny.KON_TELEFON + ", ");
            query.AppendLine("    kon.TEL_KOM AS " + Kolumny.KON_TELFON_KOM + ", ");
            query.AppendLine("    kon.E_MAIL AS " + Kolumny.KON_EMAIL + ", ");
            query.AppendLine("  dm.POLE1, dm.POLE2, dm.POLE3, dm.POLE4, dm.POLE5,dm.POLE6, dm.POLE7, dm.POLE8, dm.POLE9, dm.POLE10");
            // The joins follow the order branch, plus the warehouse document type table tdm, whose
            // SYGNATURA the WHERE clause filters on.
            query.AppendLine("from DOKUMENT_MAGAZYNOWY dm ");
            query.AppendLine("LEFT OUTER JOIN MAGAZYN mag WITH (NOLOCK) ON (dm.ID_MAGAZYNU = mag.ID_MAGAZYNU)");
            query.AppendLine("  LEFT OUTER JOIN KONTRAHENT koh ON (dm.ID_KONTRAHENTA = koh.ID_KONTRAHENTA)");
            query.AppendLine("  LEFT OUTER JOIN MIEJSCE_DOSTAWY md ON (koh.ID_MIEJSCA_DOSTAWY_DOM = md.ID_MIEJSCA_DOSTAWY)");
            // A document whose type row is missing has a NULL SYGNATURA and so fails the IN test
            // below, even though this join is outer.
            query.AppendLine("  LEFT OUTER JOIN TYP_DOKUMENTU_MAGAZYNOWEGO tdm ON (dm.ID_TYPU = tdm.ID_TYPU)");
            query.AppendLine("  LEFT OUTER JOIN DOSTAWA dost WITH(NOLOCK) ON (dm.ID_DOK_MAGAZYNOWEGO = dost.ID_DOK_MAGAZYNOWEGO)");
            query.AppendLine("LEFT OUTER JOIN FORMA_DOSTAWY forma_dost WITH (NOLOCK) ON (dost.ID_FORMY_DOSTAWY = forma_dost .ID_FORMY_DOSTAWY) ");
            query.AppendLine("  LEFT OUTER JOIN MIEJSCE_DOSTAWY md_w WITH (NOLOCK) ON (dost.ID_MIEJSCA_DOSTAWY = md_w.ID_MIEJSCA_DOSTAWY)");
            query.AppendLine("  LEFT OUTER JOIN KONTAKT kon WITH (NOLOCK) ON kon.ID_KONTRAHENTA = koh.ID_KONTRAHENTA ");
            query.AppendLine("      AND kon.DOMYSLNY = 1 ");
            query.AppendLine("LEFT OUTER  JOIN MIEJSCE_DOSTAWY md_punkt WITH(NOLOCK) ON (md_punkt.ID_MIEJSCA_DOSTAWY = (\r\n  select top 1 miejsca.ID_MIEJSCA_DOSTAWY from MIEJSCE_DOSTAWY miejsca\r\n  where miejsca.ID_KONTRAHENTA = koh.ID_KONTRAHENTA   and miejsca.TYP_ADRESU = 1 \r\norder by miejsca.ID_MIEJSCA_DOSTAWY desc ) )");
            query.AppendLine("WHERE");

            // The warehouse type signatures from the settings are passed to
            // Laczenie.ZlaczKlauzuleIN to build the IN list. Get calls this builder only when that
            // list is non-empty.
            string typyDokumentow = Laczenie.ZlaczKlauzuleIN(_ustawienia.PobieraneDokumentyMagazynowe);
            query.AppendLine(" tdm.SYGNATURA IN (" + typyDokumentow + ") ");

            if (!string.IsNullOrWhiteSpace(numerDokumentu))
            {
                query.AppendLine("  AND dm.NUMER LIKE '" + numerDokumentu.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrWhiteSpace(kodKreskowy))
            {
                query.AppendLine("  AND dm.KOD_KRESKOWY = '" + kodKreskowy.Replace("'", "''") + "'");
            }
            if (idObiektu > 0)
            {
                query.AppendLine($"AND dm.ID_DOK_MAGAZYNOWEGO = {idObiektu}");
            }

            // Applies the same day-count date filter as for orders, here to dm.DATA, with one
            // condition per case followed by a return.
            if (filtrDaty != FiltrDaty.Wszystkie)
            {
                DateTime dataBazowa = new DateTime(1800, 12, 28);
                int iloscDni = (int)(DateTime.Now - dataBazowa).TotalDays;

                if (filtrDaty == FiltrDaty.DwaMiesiace)
                {
                    query.AppendLine("  AND dm.DATA >= " + (iloscDni - 60).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Dzisiaj)
                {
                    query.AppendLine(" AND dm.DATA >= " + (iloscDni.ToString()));
                    return;
                }

                if (filtrDaty == FiltrDaty.Miesiac)
                {
                    query.AppendLine(" AND dm.DATA >= " + (iloscDni - 30).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Tydzien)
                {
                    query.AppendLine(" AND dm.DATA >= " + (iloscDni - 7).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Wczoraj)
                {
                    query.AppendLine(" AND dm.DATA >= " + (iloscDni - 1).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Z3Dni)
                {
                    query.AppendLine(" AND dm.DATA >= " + (iloscDni - 2).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.OdWybranej)
                {
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    query.AppendLine(" AND dm.DATA >= " + (przedzialOd).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.ZakresDat)
                {
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    int przedzialDo = (int)(dataDo - dataBazowa).TotalDays;
                    query.AppendLine($" AND dm.DATA BETWEEN {przedzialOd} AND {przedzialDo}");
                    return;
                }
            }
        }

        /// <summary>
        /// Appends the SELECT for trade documents, with kind code '1'. It reads the type, type id,
        /// signature, payment form, currency gross value and amount due straight from the document.
        /// When present it is the first branch, so its aliases become the union's column names.
        /// </summary>
        private void DokumentyHandlowe(FiltrDaty filtrDaty, DateTime dataOd, DateTime dataDo, string numerDokumentu, string kodKreskowy, int idObiektu, StringBuilder query)
        {
            query.AppendLine(" select ");
            query.AppendLine("    dh.ID_DOKUMENTU_HANDLOWEGO AS " + Kolumny.DOK_ID + ", ");
            query.AppendLine("    dh.ID_MAGAZYNU AS " + Kolumny.DOK_ID_MAGAZYNU + ", ");
            query.AppendLine("    mag.SYMBOL AS " + Kolumny.DOK_MAGAZYN + ", ");
            query.AppendLine("    '1' AS " + Kolumny.DOK_RODZAJ + ", ");
            query.AppendLine("    dh.TYP_DOKUMENTU AS " + Kolumny.DOK_TYP + ", ");
            query.AppendLine("    dh.ID_TYPU AS " + Kolumny.DOK_TYP_ID + ", ");
            query.AppendLine("    tdh.SYGNATURA AS " + Kolumny.DOK_TYP_SYGN + ", ");
            query.AppendLine("    dh.NUMER AS " + Kolumny.DOK_NUMER + ", ");
            query.AppendLine("    dh.FORMA_PLATNOSCI AS " + Kolumny.DOK_FP + ", ");
            query.AppendLine("    dh.DATA_WYSTAWIENIA AS " + Kolumny.DOK_DATA_WYST + ", ");
            query.AppendLine("    dh.SYM_WAL AS " + Kolumny.DOK_WALUTA + ", ");
            query.AppendLine("    dh.UWAGI AS " + Kolumny.DOK_UWAGI + ", ");
            query.AppendLine("    dh.ID_KONTRAHENTA AS " + Kolumny.KOH_ID + ", ");
            query.AppendLine("    dh.WARTOSC_BRUTTO AS " + Kolumny.DOK_WART_BRUTTO + ", ");
            query.AppendLine("    dh.WARTOSC_BRUTTO_WAL AS " + Kolumny.DOK_WART_BRUTTO_WAL + ", ");
            query.AppendLine("    '' AS " + Kolumny.DOK_NAZWA_OPERATORA_PRZESYLKI + ", ");
            query.AppendLine("    '' AS " + Kolumny.DOK_NUMER_PRZESYLKI + ", ");
            query.AppendLine("     '' AS " + Kolumny.DOK_NUMER_TRANSAKCJI + ", ");
            query.AppendLine("     dh.KOD_KRESKOWY AS " + Kolumny.DOK_KOD_KRESKOWY + ", ");
            // Weight is summed over POZYCJA_DOKUMENTU_MAGAZYNOWEGO rows linked through
            // ID_DOK_HANDLOWEGO, converted to kilograms by the same unit rules as the other
            // branches.
            query.AppendLine("    '" + Kolumny.DOK_WAGA + "' = (SELECT SUM( ");
            query.AppendLine("      CASE ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = '' THEN waga_art.WAGA * waga_pdh.ILOSC ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 't' THEN waga_art.WAGA * waga_pdh.ILOSC * 1000 ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'kg' THEN waga_art.WAGA * waga_pdh.ILOSC ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'dkg' THEN waga_art.WAGA * waga_pdh.ILOSC / 100 ");
            query.AppendLine("          WHEN waga_art.JED_WAGI = 'g' THEN waga_art.WAGA * waga_pdh.ILOSC / 1000 ");
            query.AppendLine("      END) as WAGA ");
            query.AppendLine("      FROM DOKUMENT_HANDLOWY waga_dh ");
            query.AppendLine("          LEFT OUTER JOIN POZYCJA_DOKUMENTU_MAGAZYNOWEGO waga_pdh ON waga_dh.ID_DOKUMENTU_HANDLOWEGO = waga_pdh.ID_DOK_HANDLOWEGO");
            query.AppendLine("          LEFT OUTER JOIN ARTYKUL waga_art ON waga_pdh.ID_ARTYKULU = waga_art.ID_ARTYKULU");
            query.AppendLine("      WHERE waga_dh.ID_DOKUMENTU_HANDLOWEGO = dh.ID_DOKUMENTU_HANDLOWEGO),");

            // Amount due is read directly from the document's POZOSTALO column, where orders
            // compute it and warehouse documents put 0.
            query.AppendLine("    dh.POZOSTALO AS " + Kolumny.DOK_POZOSTALO + ", ");
            query.AppendLine("    koh.NAZWA AS " + Kolumny.KOH_NAZWA + ", ");
            query.AppendLine("    koh.NAZWA_PELNA AS " + Kolumny.KOH_NAZWA_PELNA + ", ");
            query.AppendLine("    koh.NIP AS " + Kolumny.KOH_NIP + ", ");
            query.AppendLine("    koh.SYM_KRAJU AS " + Kolumny.ADR_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = koh.SYM_KRAJU) AS " + Kolumny.ADR_KRAJ_NAZWA + ",");
            query.AppendLine("    koh.KOD_POCZTOWY AS " + Kolumny.ADR_KOD_POCZT + ", ");
            query.AppendLine("    koh.MIEJSCOWOSC AS " + Kolumny.ADR_MIEJSCOWOSC + ", ");
            query.AppendLine("    koh.ULICA_LOKAL AS " + Kolumny.ADR_ULICA + ", ");
            query.AppendLine("    koh.ADRES_EMAIL AS " + Kolumny.ADR_EMAIL + ", ");
            query.AppendLine(_wersjaWfMaga >= new Version(7, 81, 0) ? "koh.TELEFON_FIRMOWY AS " + Kolumny.ADR_TELEFON + ", " : "'' AS " + Kolumny.ADR_TELEFON + ", ");
            query.AppendLine("    koh.ID_MIEJSCA_DOSTAWY_DOM AS " + Kolumny.MD_ID + ", ");
            query.AppendLine("    md.SYM_KRAJU AS " + Kolumny.MD_KRAJ + ", ");
            query.AppendLine("   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md.SYM_KRAJU) AS " + Kolumny.MD_KRAJ_NAZWA + ",");
            query.AppendLine("    md.KOD_POCZTOWY AS " + Kolumny.MD_KOD_POCZT + ", ");
            query.AppendLine("    md.MIEJSCOWOSC AS " + Kolumny.MD_MIEJSCOWOSC + ", ");
            query.AppendLine("    md.ULICA_LOKAL AS " + Kolumny.MD_ULICA + ", ");
            query.AppendLine("    md.FIRMA AS " + Kolumny.MD_FIRMA + ", ");
            query.AppendLine("    md.ODBIORCA AS " + Kolumny.MD_ODBIORCA + ", ");
            query.AppendLine("    md.TEL AS " + Kolumny.MD_TELEFON + ", ");
            query.AppendLine("    md.KOD_PUNKTU AS " + Kolumny.MD_KOD_PUNKTU + ",");
            // The md_w delivery place columns are written as one concatenated string; the \r\n
            // pieces only break lines in the SQL text.
            query.AppendLine("dost.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_DOK_ID + ", " +
                "\r\n  md_w.SYM_KRAJU AS MD_DOK_KRAJ, " +
                "\r\n   (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_w.SYM_KRAJU) AS " + Kolumny.MD_DOK_KRAJ_NAZWA + "," +
                "\r\n  md_w.KOD_POCZTOWY AS " + Kolumny.MD_DOK_KOD_POCZT + ", " +
                "\r\n  md_w.MIEJSCOWOSC AS " + Kolumny.MD_DOK_MIEJSCOWOSC + ", " +
                "\r\n  md_w.ULICA_LOKAL AS " + Kolumny.MD_DOK_ULICA + ",  " +
                "\r\n  md_w.FIRMA AS " + Kolumny.MD_DOK_FIRMA + ", " +
                "\r\n  md_w.ODBIORCA AS " + Kolumny.MD_DOK_ODBIORCA + "," +
                "\r\n  md_w.TEL AS " + Kolumny.MD_DOK_TELEFON + ", " +
                "\r\nmd_w.KOD_PUNKTU AS " + Kolumny.MD_DOK_KOD_PUNKTU + ",");
            query.AppendLine(" md_punkt.ID_MIEJSCA_DOSTAWY AS " + Kolumny.MD_PKT_ID + ", \r\nmd_punkt.SYM_KRAJU AS " + Kolumny.MD_PKT_KRAJ + ",\r\n(SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md_punkt.SYM_KRAJU) AS " + Kolumny.MD_PKT_KRAJ_NAZWA + ",  \r\n  md_punkt.KOD_POCZTOWY AS " + Kolumny.MD_PKT_KOD_POCZT + ", \r\n  md_punkt.MIEJSCOWOSC AS " + Kolumny.MD_PKT_MIEJSCOWOSC + ", \r\n  md_punkt.ULICA_LOKAL AS " + Kolumny.MD_PKT_ULICA + ",  \r\n  md_punkt.FIRMA AS " + Kolumny.MD_PKT_FIRMA + ", \r\n  md_punkt.ODBIORCA AS " + Kolumny.MD_PKT_ODBIORCA + ",\r\n  md_punkt.TEL AS " + Kolumny.MD_PKT_TELEFON + ", \r\nmd_punkt.KOD_PUNKTU AS " + Kolumny.MD_PKT_KOD_PUNKTU + ",");
            query.AppendLine("dost.ID_FORMY_DOSTAWY AS " + Kolumny.DOST_FORMA_DOSTAWY_ID + ",\r\nforma_dost.NAZWA AS " + Kolumny.DOST_FORMA_DOSTAWY + ",");
            query.AppendLine("    kon.IMIE AS " + Kolumny.KON_IMIE + ", ");
            query.AppendLine("    kon.NAZWISKO AS " + Kolumny.KON_NAZWISKO + ", ");
            query.AppendLine("    kon.TEL AS " + Kolumny.KON_TELEFON + ", ");
            query.AppendLine("    kon.TEL_KOM AS " + Kolumny.KON_TELFON_KOM + ", ");
            query.AppendLine("    kon.E_MAIL AS " + Kolumny.KON_EMAIL + ", ");
            query.AppendLine("  dh.POLE1, dh.POLE2, dh.POLE3, dh.POLE4, dh.POLE5,dh.POLE6, dh.POLE7, dh.POLE8, dh.POLE9, dh.POLE10");
            // The joins match the other branches, plus TYP_DOKUMENTU_HANDLOWEGO for the type
            // signature. The contact join again keeps documents without a default contact.
            query.AppendLine("from DOKUMENT_HANDLOWY dh WITH (NOLOCK)");
            query.AppendLine("LEFT OUTER JOIN MAGAZYN mag WITH (NOLOCK) ON (dh.ID_MAGAZYNU = mag.ID_MAGAZYNU)");
            query.AppendLine("  LEFT OUTER JOIN KONTRAHENT koh WITH (NOLOCK) ON (dh.ID_KONTRAHENTA = koh.ID_KONTRAHENTA)");
            query.AppendLine("  LEFT OUTER JOIN MIEJSCE_DOSTAWY md WITH (NOLOCK) ON (koh.ID_MIEJSCA_DOSTAWY_DOM = md.ID_MIEJSCA_DOSTAWY)");
            query.AppendLine("  LEFT OUTER JOIN TYP_DOKUMENTU_HANDLOWEGO tdh WITH (NOLOCK) ON (dh.ID_TYPU = tdh.ID_TYPU)");
            query.AppendLine("  LEFT OUTER JOIN KONTAKT kon WITH (NOLOCK) ON kon.ID_KONTRAHENTA = koh.ID_KONTRAHENTA ");
            query.AppendLine("      AND kon.DOMYSLNY = 1 ");
            query.AppendLine("  LEFT OUTER JOIN DOSTAWA dost WITH(NOLOCK) ON (dh.ID_DOKUMENTU_HANDLOWEGO = dost.ID_DOKUMENTU_HANDLOWEGO) ");
            query.AppendLine("LEFT OUTER JOIN FORMA_DOSTAWY forma_dost WITH (NOLOCK) ON (dost.ID_FORMY_DOSTAWY = forma_dost .ID_FORMY_DOSTAWY) ");
            query.AppendLine("LEFT OUTER JOIN MIEJSCE_DOSTAWY md_w WITH (NOLOCK) ON (dost.ID_MIEJSCA_DOSTAWY = md_w.ID_MIEJSCA_DOSTAWY) ");
            query.AppendLine("LEFT OUTER  JOIN MIEJSCE_DOSTAWY md_punkt WITH(NOLOCK) ON (md_punkt.ID_MIEJSCA_DOSTAWY = (\r\n  select top 1 miejsca.ID_MIEJSCA_DOSTAWY from MIEJSCE_DOSTAWY miejsca\r\n  where miejsca.ID_KONTRAHENTA = koh.ID_KONTRAHENTA   and miejsca.TYP_ADRESU = 1 \r\norder by miejsca.ID_MIEJSCA_DOSTAWY desc ) )");

            query.AppendLine("WHERE");
            // Only rows with DOK_HANDLOWY = 1 are taken, and of those only the ones whose type
            // signature is in the settings list. Both conditions are in place before any optional
            // filter is added with AND.
            query.AppendLine("  dh.DOK_HANDLOWY = 1 ");
            string typyDokumentow = Laczenie.ZlaczKlauzuleIN(_ustawienia.PobieraneDokumentyHandlowe);
            query.AppendLine(" AND tdh.SYGNATURA IN (" + typyDokumentow + ") ");
            if (!string.IsNullOrWhiteSpace(numerDokumentu))
            {
                query.AppendLine("  AND dh.NUMER LIKE '" + numerDokumentu.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrWhiteSpace(kodKreskowy))
            {
                query.AppendLine("  AND dh.KOD_KRESKOWY = '" + kodKreskowy.Replace("'", "''") + "'");
            }
            if (idObiektu > 0)
            {
                query.AppendLine($"AND dh.ID_DOKUMENTU_HANDLOWEGO = {idObiektu}");
            }

            // Applies the same date filter, on DATA_WYSTAWIENIA, the issue date that is also
            // returned as the document date column.
            if (filtrDaty != FiltrDaty.Wszystkie)
            {
                DateTime dataBazowa = new DateTime(1800, 12, 28);
                int iloscDni = (int)(DateTime.Now - dataBazowa).TotalDays;

                if (filtrDaty == FiltrDaty.DwaMiesiace)
                {
                    query.AppendLine("  AND dh.DATA_WYSTAWIENIA >= " + (iloscDni - 60).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Dzisiaj)
                {
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (iloscDni.ToString()));
                    return;
                }

                if (filtrDaty == FiltrDaty.Miesiac)
                {
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (iloscDni - 30).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Tydzien)
                {
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (iloscDni - 7).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Wczoraj)
                {
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (iloscDni - 1).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.Z3Dni)
                {
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (iloscDni - 2).ToString());
                    return;
                }

                if (filtrDaty == FiltrDaty.OdWybranej)
                {
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    query.AppendLine(" AND dh.DATA_WYSTAWIENIA >= " + (przedzialOd).ToString());
                    return;
                }

                // For ZakresDat both bounds are truncated day counts. A dataDo 12.9 days past the
                // base still gives 12, so documents from that day are included.
                if (filtrDaty == FiltrDaty.ZakresDat)
                {
                    int przedzialOd = (int)(dataOd - dataBazowa).TotalDays;
                    int przedzialDo = (int)(dataDo - dataBazowa).TotalDays;
                    query.AppendLine($" AND dh.DATA_WYSTAWIENIA BETWEEN {przedzialOd} AND {przedzialDo}");
                    return;
                }
            }
        }
    }
}

/*
 * Reads carrier shipment records from a Firebird database and rewrites the postal pickup-point
 * table, as one part of the Historia class. Queries are built as SQL text and run through
 * Baza.UruchomQuery. Each row becomes a record through that record's Konwertuj, using the class's
 * Kultura and FORMAT_DATY. Carrier tables are joined to the shared LIST table, whose status, date
 * and closing-number columns are then copied onto the record. TBA lists get their parcels in a
 * second query, by list id in batches of 500. Postal shipments can be fetched by GUID in batches
 * of 100.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.RAPORTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia : HistoriaPp, ILogowanieUzytkownika, IUzytkownicyPoLoginie, IUzytkownicyPoPinie, IUzytkownicyPoKodzie,
                            IHistoriaUprawnienia, IBazaDostaw, IHistoriaSlowniki, IHistoriaSlownikiOdczyt, IHistoriaStawkiPodatkow, IHistoriaKraje,
                            IhistoriaPobieranieKrajow, IHistoriaSlownikPaczek, DorvaTor.Model.INTERFEJSY.IHistoriaList, IBazaUstawien, IHistoriaStatusow,
                            IZmianaStatusuNaZamkniety, IHistoriaDodanieStatusuCmd, IRepozytoriumRaportow, IZarzadzanieRaportami, IHistoriaPatronService, IHistoriaInPostService,
                            IHistoriaDpd, IHistoriaRozliczeniaPobran, IUsuwanieListu, IPobieraListyHistoryczneDoPowiadomien, IHistoriaDaneUzytkownika, IHistoriaDaneDoRozliczeniaPobrania,
                            IHistoriaStanyHistoryczne, IHistoriaZapisStanow, IPocztaWyszukiwaniePlacowek, IHistoriaManifest
    {
        /// <summary>
        /// Returns active TBA lists with their LIST data and parcels, newest by first column first.
        /// Zero or DateTime.MinValue arguments add no filter. The result is never null: an empty or
        /// failed query yields an empty list.
        /// </summary>
        public List<ListTba> GetListyTba(int idListu, bool czyDoWydania, bool czyZeStatusem, DateTime dataOd, DateTime dataDo)
        {
            List<ListTba> listy = new List<ListTba>();

            var sbQ = new StringBuilder();
            sbQ.AppendLine("SELECT fl.*, ");
            sbQ.AppendLine(" l.METODA_EKSPORTU,");
            sbQ.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            sbQ.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            sbQ.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            sbQ.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            sbQ.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sbQ.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            sbQ.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            sbQ.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");
            sbQ.AppendLine(" FROM TBA_LIST fl ");
            // The LEFT JOIN keeps every TBA_LIST row, but the AKTYWNY = '1' condition below needs
            // a matching LIST row, so TBA rows without one are dropped.
            sbQ.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sbQ.AppendLine(" WHERE l.AKTYWNY = '1'");

            // The two status flags are ANDed rather than alternatives. With both set, the result
            // is the intersection, status Gotowa only, because Gotowa is in both sets.
            if (czyDoWydania)
            {
                sbQ.AppendLine($" AND l.SYMBOL_STATUSU = '{ StatusAplikacji.Gotowa }' ");
            }
            if (czyZeStatusem)
            {
                sbQ.AppendLine($" AND l.SYMBOL_STATUSU IN ('{ StatusAplikacji.Gotowa }','{ StatusAplikacji.Wywolanaekspedycja }') ");
            }
            if (idListu > 0)
            {
                sbQ.AppendLine($" AND fl.ID = {idListu} ");
            }
            // Bounds are written as month/day/year text covering whole days. For example, day 5 of
            // month 3 gives '3/5/<year> 00:00:00' as the lower bound, and dataDo gets 23:59:59 so
            // that its own day is included.
            if (dataOd > DateTime.MinValue)
            {
                sbQ.AppendLine($" AND l.DATA_EKSPORTU >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");
            }
            if (dataDo > DateTime.MinValue)
            {
                sbQ.AppendLine($" AND l.DATA_EKSPORTU <= '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");
            }

            // Sorts by the first column of fl.*, i.e. whatever TBA_LIST declares first, in
            // descending order.
            sbQ.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = Baza.UruchomQuery(sbQ.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // LP numbers the rows from 1 in the order the query returned them.
                    ListTba l = new ListTba() { LP = i + 1 };
                    // Konwertuj fills the TBA_LIST columns first; the lines below then set the
                    // L_-aliased LIST columns, which the query renamed so they do not clash with
                    // TBA_LIST columns of the same name.
                    l.Konwertuj(dt.Rows[i], Kultura, FORMAT_DATY);

                    // Dane z rekordu LIST
                    l.DataImportu = dt.Rows[i]["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dt.Rows[i]["L_DATA_IMPORTU"].ToString(), Kultura) : DateTime.MinValue;
                    // A DBNull date becomes DateTime.MinValue, the same sentinel this method takes
                    // as "no filter".
                    l.DataEksportu = dt.Rows[i]["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dt.Rows[i]["L_DATA_EKSPORTU"].ToString(), Kultura) : DateTime.MinValue;
                    l.DataZamkniecia = dt.Rows[i]["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dt.Rows[i]["L_DATA_ZAMKNIECIA"].ToString(), Kultura) : DateTime.MinValue;
                    // A DBNull here turns into an empty string, because DBNull.ToString returns
                    // "".
                    l.NumerZamkniecia = dt.Rows[i]["L_NUMER_DWP"].ToString();
                    l.Status = new RekordStatusu();
                    l.Status.DataAktualizacji = dt.Rows[i]["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(dt.Rows[i]["L_DATA_AKTUALIZACJI"].ToString(), Kultura) : DateTime.MinValue;
                    l.Status.DataStatusu = dt.Rows[i]["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(dt.Rows[i]["L_DATA_STATUSU"].ToString(), Kultura) : DateTime.MinValue;
                    l.Status.SymbolStatusu = dt.Rows[i]["L_SYMBOL_STATUSU"].ToString();
                    l.Status.OpisStatusu = dt.Rows[i]["L_OPIS_STATUSU"].ToString();
                    listy.Add(l);
                }

                // Loads the parcels for all collected lists in one batched pass and attaches them
                // in place, instead of running one query per list.
                GetPaczkiTba(listy);
            }
            else
            {
                listy = new List<ListTba>();
            }

            return listy;

        }

        /// <summary>
        /// Wraps a single id so that the batched overload does the work.
        /// </summary>
        public List<PaczkaTba> GetPaczkiTba(int idListu)
        {
            var klucze = new List<int>();
            klucze.Add(idListu);
            return GetPaczkiTba(klucze);
        }

        /// <summary>
        /// Fills the given lists in place and returns nothing. It collects their IDs, fetches all
        /// matching TBA_PACZKA rows, and passes lists and rows to PrzypiszPaczkiTba.DoListow to
        /// pair them.
        /// </summary>
        public void GetPaczkiTba(List<ListTba> listyBezPaczek)
        {
            var kluczeDoPobraniaPaczek = listyBezPaczek.Select(lp => lp.ID).ToList();
            var rekordyPaczek = GetPaczkiTba(kluczeDoPobraniaPaczek);
            PrzypiszPaczkiTba.DoListow(listyBezPaczek, rekordyPaczek);
        }

        /// <summary>
        /// Splits the ids into groups of 500 so that each IN clause stays bounded, and merges the
        /// parcels of all groups into one list.
        /// </summary>
        public List<PaczkaTba> GetPaczkiTba(List<int> idListowTba)
        {
            var paczki = new List<PaczkaTba>();

            int batchSize = 500;
            // The number of batches comes from Count/500 through WGoreDoCalkowitej. If it returns
            // 3 for 1203 ids, the loop makes groups of 500, 500 and 203.
            int numberOfBatches = Zaokraglanie.WGoreDoCalkowitej((float)idListowTba.Count / (float)batchSize);
            for (int i = 0; i < numberOfBatches; i++)
            {
                var idListowPartii = new List<int>();
                for (int j = 0; j < batchSize; j++)
                {
                    int x = i * batchSize + j;
                    // Ends the last, shorter group once the index reaches the number of ids. For
                    // the group starting at 1000 with 1203 ids, it stops at x = 1203.
                    if (x == idListowTba.Count) { break; }
                    idListowPartii.Add(idListowTba[x]);
                }

                var sbq = new StringBuilder();
                sbq.AppendLine($"SELECT * FROM TBA_PACZKA WHERE { KPPTba.LIST_ID } IN({Laczenie.ZlaczKlauzuleIN(idListowPartii)})");

                DataTable dt = Baza.UruchomQuery(sbq.ToString());
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var p = DataRowDoPaczkaTba.Konwertuj(row);
                        paczki.Add(p);
                    }
                }
            }

            return paczki;
        }

        /// <summary>
        /// Reads only TBA_LIST, so unlike GetListyTba the LIST status and date fields are not
        /// copied here; parcels are attached. Returns null when no row matches and throws, with the
        /// table serialized into the message, when the id matches more than one row.
        /// </summary>
        public ListTba GetListTba(int idListu)
        {

            ListTba l = null;
            var sbQ = new StringBuilder();
            sbQ.AppendLine("SELECT * ");
            sbQ.AppendLine(" FROM TBA_LIST ");
            sbQ.AppendLine(" WHERE " + KLTba.ID + " = " + idListu.ToString());

            DataTable dt = Baza.UruchomQuery(sbQ.ToString());
            if (dt == null || dt.Rows.Count == 0)
            {
                l = null;
            }
            else if (dt.Rows.Count == 1)
            {
                l = new ListTba();
                l.Konwertuj(dt.Rows[0], Kultura, FORMAT_DATY);

                var paczki = GetPaczkiTba(l.ID);

                l.SetPaczki(paczki);
            }
            else
            {
                throw new ApplicationException("Znaleziono więcej niż 1 obiekt dla danego Id: " + Serializacja.SerializeObjectToString(dt));
            }
            return l;
        }

        /// <summary>
        /// Fetches postal shipments whose GUID is in the given list, in groups of 100. There is no
        /// AKTYWNY filter, so inactive rows are returned too. LP and subparcels are not set.
        /// </summary>
        public List<RekordListuPoczty> GetPrzesylkiPoczty(List<string> guid)
        {
            var listy = new List<RekordListuPoczty>();

            var batchSize = 100;
            var numberOfBatches = Zaokraglanie.WGoreDoCalkowitej((float)guid.Count / (float)batchSize);
            for (int i = 0; i < numberOfBatches; i++)
            {
                var batchGuid = new List<string>();
                for (int j = 0; j < batchSize; j++)
                {
                    int x = i * batchSize + j;
                    // Stops the final group early. For example, with 250 GUIDs the third group
                    // takes indexes 200 to 249.
                    if (x == guid.Count) { break; }
                    batchGuid.Add(guid[x]);
                }

                var sbQ = new StringBuilder();
                sbQ.AppendLine("SELECT pl.* , ");
                // SelectZList supplies the LIST columns that UzupelnijDanezList later copies onto
                // the record, so the two must be used together.
                sbQ.AppendLine(SelectZList());
                sbQ.AppendLine(" FROM POCZTA_LIST pl LEFT JOIN LIST l ON (pl.ID = l.ID)");
                sbQ.AppendLine("WHERE  GUID IN (" + Laczenie.ZlaczKlauzuleIN(batchGuid) + ")");

                DataTable dt = Baza.UruchomQuery(sbQ.ToString());
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var l = new RekordListuPoczty();
                        l.Konwertuj(row, Kultura, FORMAT_DATY);
                        UzupelnijDanezList(l, row);

                        listy.Add(l);
                    }
                }
            }

            return listy;
        }

        /// <summary>
        /// Returns a single postal shipment with its subparcels, or null unless the id matches
        /// exactly one row.
        /// </summary>
        public RekordListuPoczty GetPrzesylkePoczty(int id)
        {
            var sbQ = new StringBuilder();
            sbQ.AppendLine("SELECT pl.* ,");
            sbQ.AppendLine(SelectZList());
            sbQ.AppendLine(" FROM POCZTA_LIST pl LEFT JOIN LIST l ON (pl.ID = l.ID)");
            sbQ.AppendLine($" WHERE  pl.ID = {id}");

            var dt = Baza.UruchomQuery(sbQ.ToString());
            if (dt != null && dt.Rows.Count == 1)
            {
                var l = new RekordListuPoczty();
                l.Konwertuj(dt.Rows[0], Kultura, FORMAT_DATY);
                UzupelnijDanezList(l, dt.Rows[0]);
                l.Podpaczki = GetPodpaczkiPoczty(l.ID);

                return l;
            }
            return null;
        }

        /// <summary>
        /// Lists active postal shipments, filtered only by the arguments that are set: Brak,
        /// DateTime.MinValue, blank text, zero and false each leave their filter out.
        /// </summary>
        public List<RekordListuPoczty> GetPrzesylkiIwd(MetodaEksportuEnum typ, DateTime dataPrzygotowania, string guidKonta, string guidPrzesylki, int idPrzesylki, bool nieZamkniete)
        {
            var listy = new List<RekordListuPoczty>();

            var sbQ = new StringBuilder();
            sbQ.AppendLine("SELECT pl.* , ");
            sbQ.AppendLine(SelectZList());
            sbQ.AppendLine(" FROM POCZTA_LIST pl LEFT JOIN LIST l ON (pl.ID = l.ID)");
            sbQ.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (typ != MetodaEksportuEnum.Brak)
            {
                sbQ.AppendLine(" AND l.PMS = " + (int)typ);
            }
            if (dataPrzygotowania > DateTime.MinValue)
            {
                // Only a lower bound on the import date is applied, from midnight of that day
                // onward.
                sbQ.AppendLine($" AND l.DATA_IMPORTU >= '{dataPrzygotowania.Month}/{dataPrzygotowania.Day}/{dataPrzygotowania.Year} 00:00:00'");
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                // The account GUID is normalized to 32 uppercase hex digits without hyphens, the
                // "N" format. A text that is not a GUID makes the Guid constructor throw a
                // FormatException before any query runs.
                sbQ.AppendLine($" AND l.GUID_KONTA = '{new Guid(guidKonta).ToString("N").ToUpper()}'");
            }
            if (!string.IsNullOrWhiteSpace(guidPrzesylki))
            {
                sbQ.AppendLine($" AND pl.GUID = '{new Guid(guidPrzesylki).ToString("N").ToUpper()}'");
            }
            if (idPrzesylki > 0)
            {
                sbQ.AppendLine($" AND  pl.ID = {idPrzesylki}");
            }
            if (nieZamkniete)
            {
                // Only rows whose NUMER_DWP is an empty string match; in SQL a NULL is not equal
                // to ''.
                sbQ.AppendLine($" AND l.NUMER_DWP = ''");
            }

            var dt = Baza.UruchomQuery(sbQ.ToString());
            if (dt != null)
            {
                int lp = 1;
                foreach (DataRow row in dt.Rows)
                {
                    var l = new RekordListuPoczty();
                    l.Konwertuj(row, Kultura, FORMAT_DATY);
                    UzupelnijDanezList(l, row);
                    // Numbers the rows from 1 in the order the database returned them, since the
                    // query has no ORDER BY.
                    l.LP = lp++;

                    listy.Add(l);
                }
            }

            return listy;
        }

        /// <summary>
        /// Always returns a list, empty when nothing is found, so callers can iterate over it
        /// without a null check.
        /// </summary>
        private List<PodpaczkaPoczty> GetPodpaczkiPoczty(int idListu)
        {
            var sbQ = $"SELECT * FROM POCZTA_PODPACZKA WHERE ID_LIST = { idListu }";
            var dt = Baza.UruchomQuery(sbQ);
            if (dt != null && dt.Rows.Count > 0)
            {
                var podpaczki = new List<PodpaczkaPoczty>();
                foreach (DataRow row in dt.Rows)
                {
                    var podpaczka = new PodpaczkaPoczty(row);
                    podpaczki.Add(podpaczka);
                }
                return podpaczki;
            }
            return new List<PodpaczkaPoczty>();
        }

        /// <summary>
        /// Replaces the whole pickup-point table with the given list. All commands go to
        /// Baza.UruchomNonQuery as one list, and the result is true when it reports more than zero
        /// affected rows.
        /// </summary>
        public bool ZapiszPlacowkiPoczty(List<PlacowkaOdbioruPrzesylkiPoczty> placowki)
        {
            List<FbCommand> listaRekordow = new List<FbCommand>();

            listaRekordow.Add(new FbCommand("DELETE FROM POCZTA_PLACOWKI"));
            // Resets the generator so that gen_id(...,1) in the inserts hands out 1, 2, 3 and so
            // on again after the delete.
            listaRekordow.Add(new FbCommand("SET GENERATOR GEN_POCZTA_PLACOWKI_ID TO 0;"));

            foreach (PlacowkaOdbioruPrzesylkiPoczty p in placowki)
            {
                var rekord = new FbCommand(@"    INSERT INTO POCZTA_PLACOWKI (ID, ID_POCZTY, PREFIX, NAZWA, NAZWA_WYDRUK, WOJEWODZTWO, POWIAT, MIEJSCE, KOD_POCZTOWY, MIEJSCOWOSC, ULICA, NR_DOM, PKT_ODB_E_PRZES, PKT_WYD_PRZES_BIZ, PKT_WYD_PRZES_BIZ_P, POW_SMS, OPIS, OPIS_WIELKIMI, ULICA_DOM_LOKAL, NUMER_LOKALU)
                VALUES(
                    gen_id(GEN_POCZTA_PLACOWKI_ID,1),
                    @ID_POCZTY,
                    @PREFIX,
                    @NAZWA,
                    @NAZWA_WYDRUK,
                    @WOJEWODZTWO,
                    @POWIAT,
                    @MIEJSCE,
                    @KOD_POCZTOWY,
                    @MIEJSCOWOSC,
                    @ULICA,
                    @NR_DOM,
                    @PKT_ODB_E_PRZES,
                    @PKT_WYD_PRZES_BIZ,
                    @PKT_WYD_PRZES_BIZ_P,
                    @POW_SMS,
                    @OPIS,
                    @OPIS_WIELKIMI,
                    @ULICA_DOM_LOKAL,
                    @NUMER_LOKALU)");

                rekord.Parameters.AddWithValue("ID_POCZTY", p.Placowka.id);
                rekord.Parameters.AddWithValue("PREFIX", p.Placowka.prefixNazwy);
                rekord.Parameters.AddWithValue("NAZWA", p.Placowka.nazwa);
                rekord.Parameters.AddWithValue("NAZWA_WYDRUK", p.Placowka.nazwaWydruk);
                rekord.Parameters.AddWithValue("WOJEWODZTWO", p.Placowka.wojewodztwo);
                rekord.Parameters.AddWithValue("POWIAT", p.Placowka.powiat);
                rekord.Parameters.AddWithValue("MIEJSCE", p.Placowka.miejsce);
                rekord.Parameters.AddWithValue("KOD_POCZTOWY", p.Placowka.kodPocztowy);
                rekord.Parameters.AddWithValue("MIEJSCOWOSC", p.Placowka.miejscowosc);
                rekord.Parameters.AddWithValue("ULICA", p.Placowka.ulica);
                rekord.Parameters.AddWithValue("NR_DOM", p.Placowka.numerDomu);
                // Flags are stored as "T" or "N". WyszukajPlacowkePoczty reads them back as true
                // only for exactly "T".
                rekord.Parameters.AddWithValue("PKT_ODB_E_PRZES", (p.Placowka.punktWydaniaEPrzesylki ? "T" : "N"));
                rekord.Parameters.AddWithValue("PKT_WYD_PRZES_BIZ", (p.Placowka.punktWydaniaPrzesylkiBiznesowej ? "T" : "N"));
                rekord.Parameters.AddWithValue("PKT_WYD_PRZES_BIZ_P", (p.Placowka.punktWydaniaPrzesylkiBiznesowejPlus ? "T" : "N"));
                rekord.Parameters.AddWithValue("POW_SMS", (p.Placowka.powiadomienieSMS ? "T" : "N"));
                // Opis, OpisWielkimi and UlicaDomLokal come from the wrapper object rather than
                // from Placowka. OPIS_WIELKIMI is the column the full-text search runs against.
                rekord.Parameters.AddWithValue("OPIS", p.Opis);
                rekord.Parameters.AddWithValue("OPIS_WIELKIMI", p.OpisWielkimi);
                rekord.Parameters.AddWithValue("ULICA_DOM_LOKAL", p.UlicaDomLokal);
                rekord.Parameters.AddWithValue("NUMER_LOKALU", p.Placowka.numerLokalu);

                listaRekordow.Add(rekord);
            }

            return Baza.UruchomNonQuery(listaRekordow) > 0;
        }

        /// <summary>
        /// Searches by pickup-point id alone; every text filter is left out.
        /// </summary>
        public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int idPunktuPoczty)
        {
            return WyszukajPlacowkePoczty(idPunktuPoczty, null, null, null, null, null);
        }

        public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(string kodPocztowy, string nazwa, string ulicaDomLokal)
        {
            // Arguments are reordered to fit the six-parameter overload, which takes nazwa before
            // kodPocztowy; the city and full-text filters stay empty.
            return WyszukajPlacowkePoczty(0, nazwa, kodPocztowy, null, ulicaDomLokal, null);
        }

        /// <summary>
        /// Wyszukuje placówki zapisane w POCZTA_PLACOWKI. Id 0 oraz puste teksty nie zawężają wyniku;
        /// calyTekst jest szukany w opisie placówki bez względu na wielkość liter.
        /// </summary>
        public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int id, string nazwa, string kodPocztowy, string miasto, string ulicaDomLokal, string calyTekst)
        {
            // WHERE 1 = 1 lets every optional condition start with AND, whether or not one came
            // before it.
            var sql = new StringBuilder("SELECT * FROM POCZTA_PLACOWKI WHERE 1 = 1");
            var parametry = new List<FbParameter>();
            if (id > 0)
            {
                sql.Append(" AND ID_POCZTY = @ID_POCZTY");
                parametry.Add(new FbParameter("ID_POCZTY", id));
            }
            DodajWarunekPlacowki(sql, parametry, "UPPER(NAZWA) = @NAZWA", "NAZWA", nazwa);
            DodajWarunekPlacowki(sql, parametry, "KOD_POCZTOWY = @KOD_POCZTOWY", "KOD_POCZTOWY", kodPocztowy);
            DodajWarunekPlacowki(sql, parametry, "UPPER(MIEJSCOWOSC) = @MIEJSCOWOSC", "MIEJSCOWOSC", miasto);
            DodajWarunekPlacowki(sql, parametry, "UPPER(ULICA_DOM_LOKAL) = @ULICA_DOM_LOKAL", "ULICA_DOM_LOKAL", ulicaDomLokal);
            // CONTAINING is Firebird's case-insensitive substring test. For example, a search for
            // "rynek" matches any OPIS_WIELKIMI that contains RYNEK anywhere.
            DodajWarunekPlacowki(sql, parametry, "OPIS_WIELKIMI CONTAINING @CALY_TEKST", "CALY_TEKST", calyTekst);
            sql.Append(" ORDER BY ID_POCZTY");

            var wynik = new List<PlacowkaOdbioruPrzesylkiPoczty>();
            // Values reach the query only as FbParameter objects, in the same order their
            // conditions were appended.
            DataTable dt = Baza.UruchomQuery(sql.ToString(), parametry.ToArray());
            if (dt == null)
                return wynik;
            foreach (DataRow wiersz in dt.Rows)
            {
                // The row is rebuilt as a PlacowkaPocztowaType, mapping each column to the field
                // that ZapiszPlacowkiPoczty read it from.
                var placowka = new PlacowkaPocztowaType
                {
                    id = Convert.ToInt32(wiersz["ID_POCZTY"]),
                    prefixNazwy = wiersz["PREFIX"].ToString(),
                    nazwa = wiersz["NAZWA"].ToString(),
                    nazwaWydruk = wiersz["NAZWA_WYDRUK"].ToString(),
                    wojewodztwo = wiersz["WOJEWODZTWO"].ToString(),
                    powiat = wiersz["POWIAT"].ToString(),
                    miejsce = wiersz["MIEJSCE"].ToString(),
                    kodPocztowy = wiersz["KOD_POCZTOWY"].ToString(),
                    miejscowosc = wiersz["MIEJSCOWOSC"].ToString(),
                    ulica = wiersz["ULICA"].ToString(),
                    numerDomu = wiersz["NR_DOM"].ToString(),
                    numerLokalu = wiersz["NUMER_LOKALU"].ToString(),
                    punktWydaniaEPrzesylki = wiersz["PKT_ODB_E_PRZES"].ToString() == "T",
                    punktWydaniaPrzesylkiBiznesowej = wiersz["PKT_WYD_PRZES_BIZ"].ToString() == "T",
                    punktWydaniaPrzesylkiBiznesowejPlus = wiersz["PKT_WYD_PRZES_BIZ_P"].ToString() == "T",
                    powiadomienieSMS = wiersz["POW_SMS"].ToString() == "T"
                };
                wynik.Add(new PlacowkaOdbioruPrzesylkiPoczty(placowka));
            }
            return wynik;
        }

        /// <summary>
        /// Adds a condition and its parameter only when the value is not blank. The value is
        /// trimmed and uppercased, which matches the UPPER(...) columns. KOD_POCZTOWY is compared
        /// without UPPER.
        /// </summary>
        private static void DodajWarunekPlacowki(StringBuilder sql, List<FbParameter> parametry, string warunek, string nazwaParametru, string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
                return;
            sql.Append(" AND " + warunek);
            parametry.Add(new FbParameter(nazwaParametru, wartosc.Trim().ToUpper()));
        }

        /// <summary>
        /// DPD, Patron and InPost share one generic reader, which differs only in the carrier table
        /// name passed to it.
        /// </summary>
        public ListDPD GetListDpd(int idListu)
        {
            return GetListZHistorii<ListDPD>("DPD_LIST", idListu);
        }

        public PRZEWOZNIK.PATRON_SERVICE.ListPatron GetListPatron(int idListu)
        {
            return GetListZHistorii<PRZEWOZNIK.PATRON_SERVICE.ListPatron>("PATRON_LIST", idListu);
        }

        public ModelSTD.PRZEWOZNIK.INPOST.ListInPost GetListInPost(int idListu)
        {
            return GetListZHistorii<ModelSTD.PRZEWOZNIK.INPOST.ListInPost>("INPOST_LIST", idListu);
        }

        /// <summary>
        /// Pobiera list przewoźnika z jego tabeli razem z danymi z LIST. Zwraca null, gdy nie ma listu o tym Id.
        /// </summary>
        private T GetListZHistorii<T>(string tabelaListu, int idListu) where T : RekordNadaniaBase, IZapytanieHistorii, new()
        {
            // The table name is joined into the SQL text, while the id is passed as the @ID
            // parameter. Filtering on l.ID requires a matching LIST row.
            string sql = "SELECT fl.*, " + SelectZList() + " FROM " + tabelaListu + " fl LEFT OUTER JOIN LIST l ON fl.ID = l.ID WHERE l.ID = @ID";
            DataTable dt = Baza.UruchomQuery(sql, new FbParameter("ID", idListu));
            if (dt == null || dt.Rows.Count == 0)
                return null;
            if (dt.Rows.Count > 1)
                throw new ApplicationException("Znaleziono więcej niż 1 obiekt dla danego Id: " + Serializacja.SerializeObjectToString(dt));

            // new T() is allowed by the new() constraint. Konwertuj fills the carrier columns,
            // then UzupelnijDanezList copies the LIST columns chosen by SelectZList.
            var list = new T();
            list.Konwertuj(dt.Rows[0], Kultura, FORMAT_DATY);
            UzupelnijDanezList(list, dt.Rows[0]);
            return list;
        }
    }
}

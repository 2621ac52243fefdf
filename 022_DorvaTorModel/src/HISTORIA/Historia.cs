/*
 * Reads and changes history held in the LIST, ZRODLO_STAN and STATUS tables by building SQL text
 * and running it through Baza, the database helper created in the constructor. Most lookups follow
 * one pattern: build a SELECT, append filters (active flag, database name, status, date range,
 * identifiers), run it, and convert each DataRow using the Kultura and FORMAT_DATY held by the
 * class. Long identifier lists are queried in batches of 500 values per IN clause, and the results
 * are merged. The write paths mark a source record as ignored, remove that mark, or deactivate a
 * list together with its source states, recording the modifying user.
 */
namespace DorvaTor.Model.HISTORIA
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.ENUMS;
    using DorvaTor.Model.HISTORIA.ENUMS;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.POWIADOMIENIA;
    using DorvaTor.Model.RAPORTY;
    using DorvaTor.Model.SLOWNIKI;
    using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.COMON.ENUMS;
    using DorvaTor.ModelSTD.HISTORIA;
    using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.POWIADOMIENIA;
    using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;

    public partial class Historia : HistoriaPp, ILogowanieUzytkownika, IUzytkownicyPoLoginie, IUzytkownicyPoPinie, IUzytkownicyPoKodzie, IHistoriaUprawnienia,
        IBazaDostaw, IHistoriaSlowniki, IHistoriaSlownikiOdczyt, IHistoriaStawkiPodatkow,
        IHistoriaKraje, IhistoriaPobieranieKrajow, IHistoriaSlownikPaczek, IHistoriaList, IBazaUstawien, IHistoriaStatusow, IZmianaStatusuNaZamkniety,
        IHistoriaDodanieStatusuCmd, IRepozytoriumRaportow, IZarzadzanieRaportami, IHistoriaPatronService, IHistoriaInPostService, IHistoriaDpd,
        IHistoriaRozliczeniaPobran, IUsuwanieListu, IPobieraListyHistoryczneDoPowiadomien, IHistoriaDaneUzytkownika, IHistoriaDaneDoRozliczeniaPobrania,
        IHistoriaStanyHistoryczne, IHistoriaZapisStanow, IPocztaWyszukiwaniePlacowek, IHistoriaManifest
    {
        /// <summary>
        /// Baza is assigned before anything else, so that the connection check at the end has a
        /// database helper to work with.
        /// </summary>
        public Historia(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja konfiguracja) : base(konfiguracja)
        {
            this.Baza = new Baza(konfiguracja);
            Kultura = GetKulturaDlaFirebird();
            // The result of the connection check is kept in CzyPolaczeniePrawidlowe, so callers
            // can read it after construction.
            this.CzyPolaczeniePrawidlowe = this.TestPolaczenia();
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string ZabezpieczWartosc(string wartosc)
        {
            return wartosc == null ? null : wartosc.Replace("'", "''");
        }

        /// <summary>
        /// Marks one source record, identified by Id, Numer and NazwaBazy, as ignored, either by
        /// updating existing Ignorowany rows or by inserting a new one.
        /// </summary>
        public bool DodajIgnorowany(DaneZrodla daneRekorduPms)
        {
            // Counts the rows of type Ignorowany that already exist for this Id, Numer and
            // NazwaBazy; the count decides between updating and inserting.
            string sqlUpdateIgnorowania = "SELECT COUNT(*) FROM ZRODLO_STAN zs WHERE zs.ID_PMS = " + daneRekorduPms .Id+ " AND zs.NUMER_PMS = '" + ZabezpieczWartosc(daneRekorduPms .Numer)+ "' AND zs.NAZWA_BAZY_PMS = '" + ZabezpieczWartosc(daneRekorduPms .NazwaBazy)+ "' " +
                string.Format("AND zs.TYP = {0}", (int)TypyZdarzenZrodlaStanu.Ignorowany);

            // UruchomQueryProste returns the count as a number, so any existing match takes the
            // update branch instead of adding a duplicate row.
            if (this.Baza.UruchomQueryProste(sqlUpdateIgnorowania) > 0)
            {
                // Sets CZY_IGNOROWANY to '1' and records the logged-in user from AdminPrefs and
                // the modification date, using the same key columns and type as the count query.
                string sqlModfikacja = ("UPDATE ZRODLO_STAN SET CZY_IGNOROWANY = '1', " + string.Format("ID_UZYT_MOD = {0}, ", AdminPrefs.Instance.GetIdZalogowanego())) +
                    "DATA_MODYFIKACJI = cast('Now' as date) WHERE ID_PMS = " + daneRekorduPms.Id + " AND NUMER_PMS = '" + ZabezpieczWartosc(daneRekorduPms.Numer) + "' AND NAZWA_BAZY_PMS = '" + ZabezpieczWartosc(daneRekorduPms.NazwaBazy) + "' " +
                    string.Format("AND TYP = {0}", (int)TypyZdarzenZrodlaStanu.Ignorowany);

                // On the update path, the result reports whether any row was actually changed.
                return Baza.UruchomNonQuery(sqlModfikacja)>0;


            }

            // With no existing row, ZrodloStany builds the INSERT text from the record and the
            // logged-in user id, using the class date format and culture.
            string sql = new ZrodloStany(FORMAT_DATY, this.Kultura).PrzygotujInsertIgnorowania(daneRekorduPms, AdminPrefs.Instance.GetIdZalogowanego());
            Baza.UruchomNonQuery(sql);

            // The insert path returns true whatever row count the statement reports.
            return true;
        }
        /// <summary>
        /// Deletes the Ignorowany rows for this Id, Numer and NazwaBazy, so a later DodajIgnorowany
        /// for the same record takes the insert path again.
        /// </summary>
        public bool UsunIngorowanie(DaneZrodla daneRekorduPms)
        {
            string sqlIngorowania = string.Empty;
            sqlIngorowania =
                "DELETE FROM ZRODLO_STAN zs WHERE zs.ID_PMS = " + daneRekorduPms.Id + " AND zs.NUMER_PMS = '" + ZabezpieczWartosc(daneRekorduPms.Numer) + "' AND zs.NAZWA_BAZY_PMS = '" + ZabezpieczWartosc(daneRekorduPms.NazwaBazy)+ "' "+
                string.Format("AND zs.TYP = {0}", (int)TypyZdarzenZrodlaStanu.Ignorowany)
                ;
            // Returns true only when at least one row was deleted; if the record was never marked,
            // the result is false.
            if (this.Baza.UruchomNonQuery(sqlIngorowania)>0) 
                return true;

            return false;
        }

        /// <summary>
        /// This overload deactivates the list and its source states without recording who changed
        /// them or when.
        /// </summary>
        [Obsolete("Wybierz wersję z zapisywaniem użytkownika modyfikującego")]
        private bool UsunList(Int32 idListu)
        {
            Boolean czyUsunietoPoprawnie = false;

            StringBuilder sqlList = new StringBuilder();
            sqlList.AppendLine(" UPDATE LIST SET AKTYWNY = '0'");
            sqlList.AppendLine(" WHERE Id = " + idListu.ToString());

            StringBuilder sqlStan = new StringBuilder();
            sqlStan.AppendLine(" UPDATE ZRODLO_STAN SET CZY_AKTYWNY = '0'");
            sqlStan.AppendLine(" WHERE ID_LIST = " + idListu.ToString());

            List<string> sql = new List<string>() { sqlList.ToString(), sqlStan.ToString() };

            Int32 iloscDodanychWierszy = this.Baza.UruchomNonQuery(sql);

            // The returned count must be at least 2, meaning the LIST row plus at least one
            // ZRODLO_STAN row; a list with no source states therefore ends in the exception below.
            if (iloscDodanychWierszy >= 2)
            {
                czyUsunietoPoprawnie = true;
            }
            else
            {
                czyUsunietoPoprawnie = false;
                // The exception text includes both SQL statements, so the failing statement can be
                // read from the log.
                throw new ApplicationException("Niepoprawna ilość usuniętych listów: " + iloscDodanychWierszy.ToString()
                    + Environment.NewLine + sqlList + Environment.NewLine + sqlStan);
            }

            return czyUsunietoPoprawnie;
        }

        /// <summary>
        /// Soft-deletes a list by setting AKTYWNY to '0' on the LIST row and CZY_AKTYWNY to '0' on
        /// every ZRODLO_STAN row that points to it, stamping both with the given user and the
        /// current timestamp. The method never returns false: it either returns true or throws.
        /// </summary>
        public bool UsunList(Int32 idListu, Int32 idUzytkownika)
        {
            Boolean czyUsunietoPoprawnie = false;

            StringBuilder sqlList = new StringBuilder();
            sqlList.AppendLine(" UPDATE LIST SET AKTYWNY = '0',");
            sqlList.AppendLine(String.Format("{0} = {1},", LabelsLIST.ID_UZYT_MOD, idUzytkownika));
            sqlList.AppendLine("DATA_MODYFIKACJI = cast('NOW' as timestamp)");
            sqlList.AppendLine(String.Format(" WHERE {0} = {1}", LabelsLIST.Id, idListu));

            StringBuilder sqlStan = new StringBuilder();
            sqlStan.AppendLine(" UPDATE ZRODLO_STAN SET CZY_AKTYWNY = '0',");
            sqlStan.AppendLine(String.Format("ID_UZYT_MOD = {0},", idUzytkownika));
            sqlStan.AppendLine("DATA_MODYFIKACJI = cast('NOW' as timestamp)");
            sqlStan.AppendLine(" WHERE ID_LIST = " + idListu.ToString());

            // Both statements are passed together in one call, list first and source states
            // second, and the check below applies to the count returned for that call.
            List<string> sql = new List<string>() { sqlList.ToString(), sqlStan.ToString() };

            Int32 iloscDodanychWierszy = this.Baza.UruchomNonQuery(sql);

            // At least 2 rows are expected: one LIST row plus at least one source-state row. Fewer
            // raises an ApplicationException that carries the count and both statements.
            if (iloscDodanychWierszy >= 2)
            {
                czyUsunietoPoprawnie = true;
            }
            else
            {
                czyUsunietoPoprawnie = false;
                throw new ApplicationException("Niepoprawna ilość usuniętych listów: " + iloscDodanychWierszy.ToString()
                    + Environment.NewLine + sqlList + Environment.NewLine + sqlStan);
            }

            return czyUsunietoPoprawnie;
        }

        /// <summary>
        /// Loads active LIST rows whose ID_EXT is among the given external ids, optionally limited
        /// to one database name and always limited to the given application in the Pms column. The
        /// time taken is logged through Loger.
        /// </summary>
        public List<RekordHistorii> GetRekordyHistoryczne(List<long> idDokumentow, Zrodlo aplikacja, string nazwaBazy)
        {
            var benchmark = new Benchmark();

            List<RekordHistorii> rekordy = new List<RekordHistorii>();

            int ilePozycji = idDokumentow.Count;
            // Caps each IN clause at 500 values. The list is processed in consecutive batches of
            // that size, and each batch runs as a separate query.
            int ileMaxWKlauzuliIN = 500;

            // Rounds the batch count up. For example, 1200 ids give 1200 % 500 = 200, so 1200 /
            // 500 + 1 = 3 batches covering positions 0–499, 500–999 and 1000–1199. An empty list
            // gives 0 batches, so no query runs and an empty list is returned.
            int ileRekordow = ilePozycji % ileMaxWKlauzuliIN == 0 ? ilePozycji / ileMaxWKlauzuliIN : ilePozycji / ileMaxWKlauzuliIN + 1;

            for (int i = 0; i < ileRekordow; i++)
            {
                List<long> nId = new List<long>();
                int start = i * ileMaxWKlauzuliIN;
                int end = (i + 1) * ileMaxWKlauzuliIN;

                for (int a = start; a < end; a++)
                {
                    // Stops the last batch at the end of the input. In the example above, the
                    // third batch breaks at position 1200 instead of running on to 1499.
                    if ((a + 1) > ilePozycji) break;
                    nId.Add(idDokumentow[a]);
                }

                string klauzule = Laczenie.ZlaczKlauzuleIN(nId);
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" select * ");
                sql.AppendLine(" from LIST lp where AKTYWNY = '1' ");
                // A null or blank database name drops the NAZWA_BAZY filter, so rows from every
                // database are matched.
                if (!string.IsNullOrWhiteSpace(nazwaBazy))
                {
                    sql.AppendLine(" AND NAZWA_BAZY = '" + ZabezpieczWartosc(nazwaBazy) + "'");
                }
                sql.AppendLine(" AND ID_EXT IN (" + klauzule + ") ");
                sql.AppendLine(String.Format(" AND {0} = {1} ", LabelsLIST.Pms, (int)aplikacja));

                DataTable tabela = this.Baza.UruchomQuery(sql.ToString());

                // A null table or an empty batch adds nothing and the loop moves to the next
                // batch. Rows from all batches end up in one list, in batch order.
                if (tabela != null && tabela.Rows.Count > 0)
                {
                    foreach (DataRow row in tabela.Rows)
                    {
                        RekordHistorii temp = new RekordHistorii();
                        temp.Konwertuj(row, Kultura, FORMAT_DATY);

                        rekordy.Add(temp);
                    }
                }
            }

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());


            return rekordy;
        }

        /// <summary>
        /// Returns active lists whose status symbol equals the name of
        /// StatusAplikacji.CzekaNaOdbiorDrogaPocztowa, optionally for one database. Each row is
        /// converted with the short Konwertuj, not KonwertujPelny.
        /// </summary>
        public List<RekordHistorii> GetListyDoWydania(string nazwaBazy)
        {
            List<RekordHistorii> rekordy = new List<RekordHistorii>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(GetSelectFromRekordHistorii());
            // The status is compared as text, using the enum member's name produced by ToString,
            // not its numeric value.
            zapytanie.AppendLine(" WHERE l." + "SYMBOL_STATUSU" + " = " + "'" + StatusAplikacji.CzekaNaOdbiorDrogaPocztowa.ToString() + "'" + " ");
            zapytanie.AppendLine(" AND l." + "AKTYWNY" + " = " + "'" + CzyAktywne.Aktywny + "'" + " ");

            if (!string.IsNullOrWhiteSpace(nazwaBazy))
            {
                zapytanie.AppendLine(" AND l.NAZWA_BAZY = '" + ZabezpieczWartosc(nazwaBazy) + "'");
            }

            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<RekordHistorii>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    RekordHistorii temp = new RekordHistorii();

                    temp.Konwertuj(item, Kultura, FORMAT_DATY);

                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }

        /// <summary>
        /// Searches active lists by database, status, a date range on a chosen date column and,
        /// optionally, a text matched against the fields whose flags are set. Results come back as
        /// full history records.
        /// </summary>
        public List<RekordHistorii> GetRekordyHistoryczne(string nazwaBazy, string szukanaWartosc,
           bool odbiorcaNazwa,
           bool odbiorcaNazwisko,
           bool odbiorcaImie,
           bool odbiorcaAdres,
           bool odbiorcaEmail,
           bool odbiorcaTelefon,
           bool kwotaPobrania,
           bool kwotaUbezpieczenia,
           bool opisZawartosci,
           DateTime dataOd,
           DateTime dataDo,
           string status, RodzajWyszukiwanejDaty rodzajDaty)
        {
            List<RekordHistorii> rekordy = new List<RekordHistorii>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(GetSelectFromRekordHistorii());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");
            if (!string.IsNullOrWhiteSpace(nazwaBazy))
            {
                zapytanie.AppendLine(" AND l.NAZWA_BAZY = '" + ZabezpieczWartosc(nazwaBazy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(status))
            {
                zapytanie.AppendLine(" AND l.SYMBOL_STATUSU = '" + ZabezpieczWartosc(status) + "' ");
            }

            // Picks the column filtered by the date range. StatusuLogistycznego uses
            // DATA_WYSTAPIENIA_STATUSU, and Eksportu or any other value falls back to the export
            // date column.
            string nazwaPolaZDatami = string.Empty;
            if (rodzajDaty == RodzajWyszukiwanejDaty.Eksportu)
            {
                nazwaPolaZDatami = LabelsLIST.DATA_EKSPORTU;
            }
            else if (rodzajDaty == RodzajWyszukiwanejDaty.StatusuLogistycznego)
            {
                nazwaPolaZDatami = "DATA_WYSTAPIENIA_STATUSU";
            }
            else
            {
                nazwaPolaZDatami = LabelsLIST.DATA_EKSPORTU;
            }
            // Writes each date as month/day/year and widens the range to whole days, from 00:00:00
            // on dataOd to 23:59:59 on dataDo. For example, month 2, day 3 is written as '2/3/…'.
            // Only the date part of each DateTime is used.
            zapytanie.AppendLine(string.Format(" AND {0} BETWEEN '{1}/{2}/{3} 00:00:00' AND '{4}/{5}/{6} 23:59:59'", nazwaPolaZDatami, dataOd.Month, dataOd.Day, dataOd.Year, dataDo.Month, dataDo.Day, dataDo.Year));

            // Text conditions are added only for non-blank search text. The conditions from
            // GetListeWarunkow are wrapped in parentheses so that they join the other filters as a
            // single AND term.
            if (!string.IsNullOrWhiteSpace(szukanaWartosc))
            {
                zapytanie.AppendLine(" AND (");
                var listaWarunkow = GetListeWarunkow(szukanaWartosc, odbiorcaNazwa, odbiorcaNazwisko, odbiorcaImie, odbiorcaAdres, odbiorcaEmail, odbiorcaTelefon, kwotaPobrania, kwotaUbezpieczenia, opisZawartosci);
                zapytanie.AppendLine(listaWarunkow);
                zapytanie.AppendLine(")");
            }

            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<RekordHistorii>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    // KonwertujPelny also receives WartosciSlownikowe, which the short Konwertuj
                    // used elsewhere does not take.
                    RekordHistorii temp = RekordHistorii.KonwertujPelny(item, Kultura, FORMAT_DATY, this.WartosciSlownikowe);
                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }

        /// <summary>
        /// Uses the same filters as the search above but builds display rows from
        /// DaneListuDoWyswietlenia.GetSelect. Each row is converted together with the active
        /// StanowiskoPracy dictionary values.
        /// </summary>
        public List<DaneListuDoWyswietlenia> GetDaneListow(string nazwaBazy, string szukanaWartosc,
                bool odbiorcaNazwa,
                bool odbiorcaNazwisko,
                bool odbiorcaImie,
                bool odbiorcaAdres,
                bool odbiorcaEmail,
                bool odbiorcaTelefon,
                bool kwotaPobrania,
                bool kwotaUbezpieczenia,
                bool opisZawartosci,
                DateTime dataOd,
                DateTime dataDo,
                string status, RodzajWyszukiwanejDaty rodzajDaty)
        {
            List<DaneListuDoWyswietlenia> rekordy = new List<DaneListuDoWyswietlenia>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(DaneListuDoWyswietlenia.GetSelect());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");
            if (!string.IsNullOrWhiteSpace(nazwaBazy))
            {
                zapytanie.AppendLine(" AND l.NAZWA_BAZY = '" + ZabezpieczWartosc(nazwaBazy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(status))
            {
                zapytanie.AppendLine(" AND l.SYMBOL_STATUSU = '" + ZabezpieczWartosc(status) + "' ");
            }

            string nazwaPolaZDatami = string.Empty;
            if (rodzajDaty == RodzajWyszukiwanejDaty.Eksportu)
            {
                nazwaPolaZDatami = LabelsLIST.DATA_EKSPORTU;
            }
            else if (rodzajDaty == RodzajWyszukiwanejDaty.StatusuLogistycznego)
            {
                nazwaPolaZDatami = "DATA_WYSTAPIENIA_STATUSU";
            }
            else
            {
                nazwaPolaZDatami = LabelsLIST.DATA_EKSPORTU;
            }
            // The date range is written the same way as in the search above: month/day/year, from
            // 00:00:00 on the start day to 23:59:59 on the end day.
            zapytanie.AppendLine(string.Format(" AND {0} BETWEEN '{1}/{2}/{3} 00:00:00' AND '{4}/{5}/{6} 23:59:59'", nazwaPolaZDatami, dataOd.Month, dataOd.Day, dataOd.Year, dataDo.Month, dataDo.Day, dataDo.Year));

            if (!string.IsNullOrWhiteSpace(szukanaWartosc))
            {
                zapytanie.AppendLine(" AND (");
                var listaWarunkow = GetListeWarunkow(szukanaWartosc, odbiorcaNazwa, odbiorcaNazwisko, odbiorcaImie, odbiorcaAdres, odbiorcaEmail, odbiorcaTelefon, kwotaPobrania, kwotaUbezpieczenia, opisZawartosci);
                zapytanie.AppendLine(listaWarunkow);
                zapytanie.AppendLine(")");
            }

            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<DaneListuDoWyswietlenia>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    // The active StanowiskoPracy values are filtered again for every row. The
                    // result depends only on WartosciSlownikowe, so it is the same for every row
                    // in one call.
                    var hierarchieZmianySkrotu = FiltrWartosciSlownika.GetAktywne(this.WartosciSlownikowe,
                        SlownikDefionowany.StanowiskoPracy);

                    DaneListuDoWyswietlenia temp = DaneListuDoWyswietlenia.Konwertuj(item, Kultura, FORMAT_DATY,hierarchieZmianySkrotu);

                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }

        /// <summary>
        /// Returns display rows for active lists whose NUMER_LP equals the given number exactly;
        /// more than one row can match.
        /// </summary>
        public List<DaneListuDoWyswietlenia> GetDaneListow(string numerListu)
        {
            List<DaneListuDoWyswietlenia> rekordy = new List<DaneListuDoWyswietlenia>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(DaneListuDoWyswietlenia.GetSelect());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");

            zapytanie.AppendLine(" AND l.NUMER_LP  = '" + ZabezpieczWartosc(numerListu) + "'");


            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<DaneListuDoWyswietlenia>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    var hierarchieZmianySkrotu = FiltrWartosciSlownika.GetAktywne(this.WartosciSlownikowe,
                        SlownikDefionowany.StanowiskoPracy);

                    DaneListuDoWyswietlenia temp = DaneListuDoWyswietlenia.Konwertuj(item, Kultura, FORMAT_DATY,hierarchieZmianySkrotu);

                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }

        /// <summary>
        /// Returns display rows for active lists that have at least one active source state whose
        /// NUMER_PMS matches the given text.
        /// </summary>
        public List<DaneListuDoWyswietlenia> GetDaneListowDlaPms(string numerPmd)
        {
            List<DaneListuDoWyswietlenia> rekordy = new List<DaneListuDoWyswietlenia>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(DaneListuDoWyswietlenia.GetSelect());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");
            // The match uses LIKE, so % or _ in the argument act as wildcards; without them it
            // behaves as an exact match. DISTINCT keeps each list id once in the subquery.
            zapytanie.AppendLine(" AND l.ID IN (SELECT DISTINCT(stan.ID_LIST) FROM ZRODLO_STAN stan WHERE stan.CZY_AKTYWNY = '1' AND stan.NUMER_PMS LIKE '" + ZabezpieczWartosc(numerPmd) + "')");


            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<DaneListuDoWyswietlenia>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    var hierarchieZmianySkrotu = FiltrWartosciSlownika.GetAktywne(this.WartosciSlownikowe,
                        SlownikDefionowany.StanowiskoPracy);

                    DaneListuDoWyswietlenia temp = DaneListuDoWyswietlenia.Konwertuj(item, Kultura, FORMAT_DATY,
                            hierarchieZmianySkrotu
                        );

                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }
        /// <summary>
        /// Returns the display row for one active list by id, or null when no active list has that
        /// id. Only the first returned row is converted.
        /// </summary>
        public DaneListuDoWyswietlenia GetDaneListow(int idListu)
        {
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(DaneListuDoWyswietlenia.GetSelect());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");
            zapytanie.AppendLine(String.Format(" AND l.{0} = {1}", LabelsLIST.Id, idListu));
            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                return null;            
            }
            else
            {
                var hierarchieZmianySkrotu = FiltrWartosciSlownika.GetAktywne(this.WartosciSlownikowe,
                        SlownikDefionowany.StanowiskoPracy);

                return DaneListuDoWyswietlenia.Konwertuj(tabela.Rows[0], Kultura, FORMAT_DATY,hierarchieZmianySkrotu);
             }


        }

        /// <summary>
        /// Loads active lists by their own ids, in batches of 500 like the external-id overload,
        /// and attaches the notification e-mail addressees to each record.
        /// </summary>
        public List<RekordHistorii> GetRekordyHistoryczne(List<Int32> idListow)
        {
            List<RekordHistorii> rekordy = new List<RekordHistorii>();


            int ilePozycji = idListow.Count;
            int ileMaxWKlauzuliIN = 500;

            // Rounds up the same way: 501 ids give 501 % 500 = 1, so 501 / 500 + 1 = 2 batches,
            // and the second batch holds one id.
            int ileRekordow = ilePozycji % ileMaxWKlauzuliIN == 0 ? ilePozycji / ileMaxWKlauzuliIN : ilePozycji / ileMaxWKlauzuliIN + 1;

            for (int i = 0; i < ileRekordow; i++)
            {
                List<int> nId = new List<int>();
                int start = i * ileMaxWKlauzuliIN;
                int end = (i + 1) * ileMaxWKlauzuliIN;

                for (int a = start; a < end; a++)
                {
                    if ((a + 1) > ilePozycji) break;
                    nId.Add(idListow[a]);
                }

                string klauzule = Laczenie.ZlaczKlauzuleIN(nId);
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" select * ");
                sql.AppendLine(" from LIST lp where AKTYWNY = '1' ");

                sql.AppendLine(" AND Id IN (" + klauzule + ") ");


                DataTable tabela = Baza.UruchomQuery(sql.ToString());

                if (tabela != null && tabela.Rows.Count > 0)
                {
                    // Addressees are read only when the batch returned list rows, using the same
                    // IN clause, so each addressee query covers at most 500 lists.
                    var sqlAdresatEmailPowiadomien = "SELECT * FROM LIST_EMAIL_POWIADOMIEN WHERE ID_LISTU IN (" + klauzule + ")";

                    var emailAdresaci = AdresatEmailKonwerter.ZTabeli(Baza.UruchomQuery(sqlAdresatEmailPowiadomien));

                    foreach (DataRow row in tabela.Rows)
                    {
                        RekordHistorii temp = new RekordHistorii();
                        temp.Konwertuj(row, Kultura, FORMAT_DATY);
                        // Each record receives the addressees whose IdListu equals its ID. A list
                        // without addressees gets an empty list, not null.
                        temp.EmailDoPowiadomien = emailAdresaci.Where(x => x.IdListu == temp.ID).Select(x => x.Adresat).ToList();

                        rekordy.Add(temp);
                    }
                }
            }


            return rekordy;
        }

        /// <summary>
        /// Returns full history records for active lists with the given NUMER_LP, sorted in
        /// descending order by the first selected column, which is the first column of LIST because
        /// the select starts with l.*.
        /// </summary>
        public List<RekordHistorii> GetRekordyHistoryczne(string numerListu)
        {
            List<RekordHistorii> rekordy = new List<RekordHistorii>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(GetSelectFromRekordHistorii());

            zapytanie.AppendLine(" WHERE l.AKTYWNY = '1' ");
            zapytanie.AppendLine(" AND l.NUMER_LP = '" + ZabezpieczWartosc(numerListu) + "'");
            zapytanie.AppendLine(" ORDER BY 1 DESC ");
            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                rekordy = new List<RekordHistorii>();
            }
            else
            {
                foreach (DataRow item in tabela.Rows)
                {
                    RekordHistorii temp = RekordHistorii.KonwertujPelny(item, Kultura, FORMAT_DATY, this.WartosciSlownikowe);

                    rekordy.Add(temp);
                }
            }


            return rekordy;
        }
        /// <summary>
        /// Looks up one list by id and returns the full record, or null when nothing matches.
        /// Unlike the other lookups, it does not filter on AKTYWNY, so a deactivated list is
        /// returned as well.
        /// </summary>
        public RekordHistorii GetRekordHistoryczny(Int32 id)
        {
            List<RekordHistorii> rekordy = new List<RekordHistorii>();
            StringBuilder zapytanie = new StringBuilder();
            zapytanie.AppendLine(this.GetSelectFromRekordHistorii());

            // The id is written inside quotes, as a literal that the database compares against the
            // Id column.
            zapytanie.AppendLine(string.Format(" WHERE l.{0} = '{1}' ", LabelsLIST.Id, id));

            DataTable tabela = Baza.UruchomQuery(zapytanie.ToString());

            if (tabela == null || tabela.Rows.Count == 0)
            {
                return null;
            }

            return RekordHistorii.KonwertujPelny(tabela.Rows[0], Kultura, FORMAT_DATY, this.WartosciSlownikowe);


        }
        /// <summary>
        /// Builds the shared SELECT … FROM used by the history lookups; callers append a WHERE
        /// clause that refers to the list through the alias l.
        /// </summary>
        private string GetSelectFromRekordHistorii()
        {
            StringBuilder zapytanie = new StringBuilder();

            zapytanie.AppendLine(" select l.*,");
            // Creator and modifier user columns get the UZYTWPR_ and UZYTMOD_ prefixes, so they do
            // not clash with the LIST columns returned by l.*.
            zapytanie.AppendLine(" uwpr.LOGIN AS UZYTWPR_LOGIN,");
            zapytanie.AppendLine(" uwpr.IMIE AS UZYTWPR_IMIE,");
            zapytanie.AppendLine(" uwpr.NAZWISKO AS UZYTWPR_NAZWISKO,");
            zapytanie.AppendLine(" umod.LOGIN AS UZYTMOD_LOGIN,");
            zapytanie.AppendLine(" umod.IMIE AS UZYTMOD_IMIE,");
            zapytanie.AppendLine(" umod.NAZWISKO AS UZYTMOD_NAZWISKO,");
            // Status columns get the STAWEW_ prefix for the same reason, because STATUS has its
            // own ID, dates and user columns.
            zapytanie.AppendLine(" stawew.ID AS STAWEW_ID,");
            zapytanie.AppendLine(" stawew.DATA_UTWORZENIA AS STAWEW_DATA_UTWORZENIA,");
            zapytanie.AppendLine(" stawew.DATA_MODYFIKACJI AS STAWEW_DATA_MODYFIKACJI,");
            zapytanie.AppendLine(" stawew.ID_UZYT_WPR AS STAWEW_ID_UZYT_WPR,");
            zapytanie.AppendLine(" stawew.ID_UZYT_MOD AS STAWEW_ID_UZYT_MOD,");
            zapytanie.AppendLine(" stawew.ID_OBIEKTU AS STAWEW_ID_OBIEKTU,");
            zapytanie.AppendLine(" stawew.ID_RODZAJU_OBIEKTU AS STAWEW_ID_RODZAJU_OBIEKTU,");
            zapytanie.AppendLine(" stawew.ID_RODZAJU AS STAWEW_ID_RODZAJU,");
            zapytanie.AppendLine(" stawew.DATA_STANU AS STAWEW_DATA_STANU,");
            zapytanie.AppendLine(" stawew.UWAGA AS STAWEW_UWAGA,");
            zapytanie.AppendLine(" stawew.CZY_AKTYWNY AS STAWEW_CZY_AKTYWNY");
            zapytanie.AppendLine(" FROM LIST l");
            // All joins are LEFT JOINs, so a list without a creator, a modifier or any status is
            // still returned, with nulls in the joined columns.
            zapytanie.AppendLine(" LEFT JOIN UZYTKOWNIK uwpr ON(l.ID_UZYT_WPR = uwpr.ID)");
            zapytanie.AppendLine(" LEFT JOIN UZYTKOWNIK umod ON(l.ID_UZYT_MOD = umod.ID)");
            zapytanie.AppendLine(" LEFT JOIN (SELECT DISTINCT s.* FROM STATUS s)");
            zapytanie.AppendLine(" stawew ON (stawew.ID_OBIEKTU = l.ID");
            // Joins only statuses that belong to this list and to the list-status object type.
            zapytanie.AppendLine(string.Format("   AND stawew.ID_RODZAJU_OBIEKTU = {0}", (int)ETypObiektuStatusu.statusListu));
            // Keeps only the status row with the highest ID among this list's statuses whose
            // ID_RODZAJU_OBIEKTU is 2, so each list joins at most one status row.
            zapytanie.AppendLine("   AND stawew.ID = (SELECT MAX(s.ID) FROM STATUS s WHERE s.ID_OBIEKTU = l.ID AND s.ID_RODZAJU_OBIEKTU = 2))");

            return zapytanie.ToString();
        }
    }

}

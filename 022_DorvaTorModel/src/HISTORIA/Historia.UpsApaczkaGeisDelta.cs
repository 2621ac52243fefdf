/*
 * Reads waybills and their packages for four carriers (UPS, Apaczka, GEIS and Delta) by joining
 * each carrier's table with the shared LIST table. Each filtered list query builds SQL text from
 * its optional arguments and converts every row into a carrier object. UzupelnijDanezList fills in
 * the LIST columns, and packages are then attached to all items through one batched lookup.
 * Single-waybill reads return null when nothing matches, throw when several rows match, and load
 * packages through the single-id overload. Package lookups split the ids into groups of 500 and
 * merge every group's rows into one list. Every query goes through this.Baza.UruchomQuery, and
 * conversions use the class's Kultura and FORMAT_DATY.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Klasa historia przelicza wszystko na datę
    /// </summary>
    public partial class Historia : HistoriaPp,
        ILogowanieUzytkownika,
        IUzytkownicyPoLoginie,
        IUzytkownicyPoPinie,
        IUzytkownicyPoKodzie,
        IHistoriaUprawnienia,
        IBazaDostaw,
        IHistoriaSlowniki,
        IHistoriaSlownikiOdczyt,
        IHistoriaStawkiPodatkow,
        IHistoriaKraje,
        IhistoriaPobieranieKrajow,
        IHistoriaSlownikPaczek,
        IHistoriaList,
        IBazaUstawien,
        IHistoriaStatusow,
        IZmianaStatusuNaZamkniety,
        IHistoriaDodanieStatusuCmd,
        IRepozytoriumRaportow,
        IZarzadzanieRaportami,
        IHistoriaPatronService,
        IHistoriaInPostService,
        IHistoriaDpd,
        IHistoriaRozliczeniaPobran,
        IUsuwanieListu,
        IPobieraListyHistoryczneDoPowiadomien,
        IHistoriaDaneUzytkownika,
        IHistoriaDaneDoRozliczeniaPobrania,
        IHistoriaStanyHistoryczne,
        IHistoriaZapisStanow,
        IPocztaWyszukiwaniePlacowek,
        IHistoriaManifest
    {

        //UPS
        /// <summary>
        /// Pobiera listy UPS
        /// </summary>
        public List<ListUps> GetListyUps(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Appends each filter only when its argument is set, so idListu 0, DateTime.MinValue
            // dates and a blank guidKonta leave that column unrestricted. The base query keeps
            // only LIST rows with AKTYWNY = '1'. The result is never null: no rows gives an empty
            // list; otherwise every item is converted, completed from LIST and given its packages.
            List<ListUps> kolekcjaWyniku = new List<ListUps>();

            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM UPS_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                // With czyDoWydania only rows carrying the DO_WYDANIA status symbol are kept,
                // written into the text inside single quotes.
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.DO_WYDANIA));
            }
            if (idListu > 0)
            {
                sql.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                // The date is written as month/day/year without zero padding and with a fixed
                // 00:00:00 time, so the lower bound covers the whole starting day whatever time
                // dataOd carries.
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                // The upper bound uses 23:59:59 of dataDo's day, so together with the lower bound
                // both whole days are included and any time part in dataDo is dropped.
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                // new Guid throws a FormatException for text that is not a GUID. A valid one is
                // written as 32 hex digits without hyphens, in upper case, so input with hyphens,
                // braces or lower case letters compares against the same stored form.
                sql.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            // Sorts descending by the first selected column, which is the first column of
            // UPS_LIST; the LP numbers below follow this order.
            sql.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // LP numbers the rows from 1 in query order: the first row gets LP 1 and the
                    // tenth gets LP 10.
                    ListUps item = new ListUps() { LP = i + 1 };
                    // Konwertuj reads the carrier columns with the culture and date format shared
                    // by the class. UzupelnijDanezList then copies the LIST columns brought in by
                    // SelectZList.
                    item.Konwertuj(dt.Rows[i], base.Kultura, FORMAT_DATY);
                    UzupelnijDanezList(item, dt.Rows[i]);
                    kolekcjaWyniku.Add(item);
                }
                // Packages are attached only after every item exists, so one batched lookup covers
                // all ids instead of one query per waybill.
                GetPaczkiUps(kolekcjaWyniku);
            }
            else
            {
                kolekcjaWyniku = new List<ListUps>();
            }
            return kolekcjaWyniku;
        }

        /// <summary>
        /// Pobiera paczki UPS dla wskazanego idListu
        /// </summary>
        public List<PodpaczkaUps> GetPaczkiUps(int idListu)
        {
            // Wraps the single id in a list and lets the batched overload do the work, which means
            // one query and an empty result when the waybill has no packages.
            List<int> listaListow = new List<int>();
            listaListow.Add(idListu);

            return GetPaczkiUps(listaListow);
        }
        /// <summary>
        /// Dodaje paczki do list UPS (ingeruje w referencje podawanej kolekcji) 
        /// </summary>
        public void GetPaczkiUps(List<ListUps> listyBezPaczek)
        {
            // Changes the objects passed in: it collects their ids, reads all matching packages in
            // batches, and lets PrzypiszPaczkiUps.DoListow place them on the items.
            var idList = listyBezPaczek.Select(lp => lp.ID).ToList();
            var wszystkiePaczki = GetPaczkiUps(idList);
            PrzypiszPaczkiUps.DoListow(listyBezPaczek, wszystkiePaczki);
        }

        /// <summary>
        /// Pobiera paczki UPS dla wskazanych Id list
        /// Funkcja sprawnie poradzi sobie z wieloma tysiącami Id
        /// </summary>
        public List<PodpaczkaUps> GetPaczkiUps(List<int> idListowUps)
        {
            // Splits the ids into groups of at most rozmiarPaczki and runs one IN query per group,
            // adding every converted row to a single result. If Zaokraglanie.WGoreDoCalkowitej
            // turns 1201/500 = 2.402 into 3, the groups take indexes 0–499, 500–999 and 1000–1200.
            // An empty input gives a quotient of 0, so no query runs and an empty list comes back.
            List<PodpaczkaUps> wynik = new List<PodpaczkaUps>();
            var rozmiarPaczki = 500; // FireBird wywala się przy wiekszej ilości zmiennych w klauzuli IN lub innej operacji
            int ilePaczek = Zaokraglanie.WGoreDoCalkowitej((float)idListowUps.Count / (float)rozmiarPaczki);
            for (int i = 0; i < ilePaczek; i++)
            {
                List<int> idListow = new List<int>();
                for (int j = 0; j < rozmiarPaczki; j++)
                {
                    var indeks = i * rozmiarPaczki + j;
                    // The last group is usually partial. The inner loop stops as soon as the index
                    // reaches the count, so with 1201 ids the third group stops at j = 201 holding
                    // 201 ids.
                    if (indeks == idListowUps.Count)
                    {
                        break;
                    }
                    idListow.Add(idListowUps[indeks]);
                }
                StringBuilder sql = new StringBuilder();
                // Laczenie.ZlaczKlauzuleIN turns the current group's ids into the text of the IN
                // list, so each query carries at most 500 values.
                sql.AppendLine("SELECT * FROM UPS_PACZKA WHERE ID_LIST IN(" + Laczenie.ZlaczKlauzuleIN(idListow) + ")");
                DataTable dt = this.Baza.UruchomQuery(sql.ToString());

                // A null table or a group with no rows adds nothing and the loop moves on, so
                // packages found in other groups are still returned.
                if (dt == null || dt.Rows.Count == 0)
                {
                    continue;
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Rows are appended in the order each query returns them, group after
                        // group in input order. Nothing is sorted or de-duplicated across groups.
                        var item = PodpaczkaUps.Konwertuj(row);
                        wynik.Add(item);
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Pobiera pojedynczy list UPS
        /// </summary>
        public ListUps GetListUps(int idListu)
        {
            // Selects by LIST.ID without the AKTYWNY filter that the list queries use, so inactive
            // waybills are returned too. No row gives null; more than one row throws.
            ListUps wynik = null;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM UPS_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(string.Format(" WHERE l.ID = {0}", idListu));

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());

            if (dt == null || dt.Rows.Count == 0)
            {
                wynik = null;
            }
            else if (dt.Rows.Count == 1)
            {
                wynik = new ListUps();
                wynik.Konwertuj(dt.Rows[0], base.Kultura, FORMAT_DATY);
                UzupelnijDanezList(wynik, dt.Rows[0]);
                // Packages come from the single-id overload, one extra query for this waybill, and
                // are handed to SetPaczki.
                var paczki = GetPaczkiUps(wynik.ID);
                wynik.SetPaczki(paczki);
            }
            else
            {
                // The message carries the whole result table serialized to text, so whoever
                // catches the exception can see every row that shared the id.
                throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + Model.COMON.Serializacja.SerializeObjectToString(dt));
            }

            return wynik;
        }



        //APACZKA
        /// <summary>
        /// Pobiera listy Apaczka
        /// </summary>
        public List<ListApaczka> GetListyApaczka(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Follows the same flow as the UPS list query on APACZKA_LIST and adds a second status
            // filter driven by czyWszystkie.
            List<ListApaczka> kolekcjaWyniku = new List<ListApaczka>();

            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM APACZKA_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.DO_WYDANIA));
            }
            if (czyWszystkie)
            {
                // czyWszystkie keeps rows in DO_WYDANIA or WYSLANO. The conditions are joined with
                // AND, so setting both flags leaves only DO_WYDANIA rows, the same as czyDoWydania
                // alone.
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU IN ('{0}','{1}') ", StatusAplikacji.DO_WYDANIA, StatusAplikacji.WYSLANO));
            }
            if (idListu > 0)
            {
                sql.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sql.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            sql.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListApaczka item = new ListApaczka() { LP = i + 1 };
                    item.Konwertuj(dt.Rows[i], base.Kultura, FORMAT_DATY);
                    UzupelnijDanezList(item, dt.Rows[i]);
                    kolekcjaWyniku.Add(item);
                }
                // Attaches packages to all returned items with one batched read; the overload
                // below matches them to items by IdListu.
                GetPaczkiApaczka(kolekcjaWyniku);
            }
            else
            {
                kolekcjaWyniku = new List<ListApaczka>();
            }
            return kolekcjaWyniku;
        }

        /// <summary>
        /// Pobiera paczki Apaczka dla wskazanego idListu
        /// </summary>
        public List<PodpaczkaApaczka> GetPaczkiApaczka(int idListu)
        {
            List<int> listaListow = new List<int>();
            listaListow.Add(idListu);

            return GetPaczkiApaczka(listaListow);
        }
        /// <summary>
        /// Dodaje paczki do list Apaczka (ingeruje w referencje podawanej kolekcji) 
        /// </summary>
        public void GetPaczkiApaczka(List<ListApaczka> listyBezPaczek)
        {
            // Reads the packages for all items at once, then gives each item the packages whose
            // IdListu equals its ID through SetPaczki. Every item receives a list, which is empty
            // when nothing matched. Items sharing an id get the same packages. The matching step
            // scans every package once per item.
            var idList = listyBezPaczek.Select(lp => lp.ID).ToList();
            var wszystkiePaczki = GetPaczkiApaczka(idList);
            foreach (var list in listyBezPaczek)
            {
                var paczkiDanegoListu = wszystkiePaczki.Where(x => x.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiDanegoListu);
            }
        }

        /// <summary>
        /// Pobiera paczki Apaczka dla wskazanych Id list
        /// Funkcja sprawnie poradzi sobie z wieloma tysiącami Id
        /// </summary>
        public List<PodpaczkaApaczka> GetPaczkiApaczka(List<int> idListowApaczka)
        {
            // Uses the same batching as the UPS package lookup, applied to APACZKA_PACZKA: groups
            // of at most 500 ids, one query per group, results merged in group order.
            List<PodpaczkaApaczka> wynik = new List<PodpaczkaApaczka>();
            var rozmiarPaczki = 500; // FireBird wywala się przy wiekszej ilości zmiennych w klauzuli IN lub innej operacji
            int ilePaczek = Zaokraglanie.WGoreDoCalkowitej((float)idListowApaczka.Count / (float)rozmiarPaczki);
            for (int i = 0; i < ilePaczek; i++)
            {
                List<int> idListow = new List<int>();
                for (int j = 0; j < rozmiarPaczki; j++)
                {
                    var indeks = i * rozmiarPaczki + j;
                    if (indeks == idListowApaczka.Count)
                    {
                        break;
                    }
                    idListow.Add(idListowApaczka[indeks]);
                }
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("SELECT * FROM APACZKA_PACZKA WHERE ID_LIST IN(" + Laczenie.ZlaczKlauzuleIN(idListow) + ")");
                DataTable dt = this.Baza.UruchomQuery(sql.ToString());

                if (dt == null || dt.Rows.Count == 0)
                {
                    continue;
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var item = PodpaczkaApaczka.Konwertuj(row);
                        wynik.Add(item);
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Pobiera pojedynczy list Apaczka
        /// </summary>
        /// <returns></returns>
        public ListApaczka GetListApaczka(int idListu)
        {
            // Reads one Apaczka waybill by LIST.ID without the AKTYWNY filter. It returns null
            // when absent, makes one extra package query when found, and throws with the
            // serialized table when several rows match.
            ListApaczka wynik = null;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM APACZKA_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(string.Format(" WHERE l.ID = {0}", idListu));

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt == null || dt.Rows.Count == 0)
            {
                wynik = null;
            }
            else if (dt.Rows.Count == 1)
            {
                wynik = new ListApaczka();
                wynik.Konwertuj(dt.Rows[0], base.Kultura, FORMAT_DATY);
                UzupelnijDanezList(wynik, dt.Rows[0]);
                var paczki = GetPaczkiApaczka(wynik.ID);
                wynik.SetPaczki(paczki);
            }
            else
            {
                throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + Model.COMON.Serializacja.SerializeObjectToString(dt));
            }
            return wynik;
        }

        //GEIS
        /// <summary>
        /// Pobiera listy GEIS
        /// </summary>
        public List<ListGeis> GetListyGeis(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Follows the UPS list query on GEIS_LIST with the same filters. The only status
            // restriction it appends is the DO_WYDANIA one.
            List<ListGeis> kolekcjaWyniku = new List<ListGeis>();

            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM GEIS_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.DO_WYDANIA));
            }
            if (idListu > 0)
            {
                sql.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sql.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            sql.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListGeis item = new ListGeis() { LP = i + 1 };
                    item.Konwertuj(dt.Rows[i], base.Kultura, FORMAT_DATY);
                    UzupelnijDanezList(item, dt.Rows[i]);
                    kolekcjaWyniku.Add(item);
                }
                // Packages for every returned item are attached in one batched call after all
                // items have been converted and completed.
                GetPaczkiGeis(kolekcjaWyniku);
            }
            else
            {
                kolekcjaWyniku = new List<ListGeis>();
            }
            return kolekcjaWyniku;
        }

        /// <summary>
        /// Pobiera paczki GEIS dla wskazanego idListu
        /// </summary>
        public List<PodpaczkaGeis> GetPaczkiGeis(int idListu)
        {
            List<int> listaListow = new List<int>();
            listaListow.Add(idListu);

            return GetPaczkiGeis(listaListow);
        }
        /// <summary>
        /// Dodaje paczki do list GEIS (ingeruje w referencje podawanej kolekcji) 
        /// </summary>
        public void GetPaczkiGeis(List<ListGeis> listyBezPaczek)
        {
            // Gives each item the packages whose IdListu equals its ID, the same matching the
            // Apaczka overload uses. An item with no packages gets an empty list rather than
            // keeping its previous one.
            var idList = listyBezPaczek.Select(lp => lp.ID).ToList();
            var wszystkiePaczki = GetPaczkiGeis(idList);
            foreach (var list in listyBezPaczek)
            {
                var paczkiDanegoListu = wszystkiePaczki.Where(x => x.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiDanegoListu);
            }

        }

        /// <summary>
        /// Pobiera paczki GEIS dla wskazanych Id list
        /// Funkcja sprawnie poradzi sobie z wieloma tysiącami Id
        /// </summary>
        public List<PodpaczkaGeis> GetPaczkiGeis(List<int> idListowGeis)
        {
            // Uses the same batching for GEIS_PACZKA: at most 500 ids per IN query, with a null or
            // empty result for a group simply skipped.
            List<PodpaczkaGeis> wynik = new List<PodpaczkaGeis>();
            var rozmiarPaczki = 500; // FireBird wywala się przy wiekszej ilości zmiennych w klauzuli IN lub innej operacji
            int ilePaczek = Zaokraglanie.WGoreDoCalkowitej((float)idListowGeis.Count / (float)rozmiarPaczki);
            for (int i = 0; i < ilePaczek; i++)
            {
                List<int> idListow = new List<int>();
                for (int j = 0; j < rozmiarPaczki; j++)
                {
                    var indeks = i * rozmiarPaczki + j;
                    if (indeks == idListowGeis.Count)
                    {
                        break;
                    }
                    idListow.Add(idListowGeis[indeks]);
                }
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("SELECT * FROM GEIS_PACZKA WHERE ID_LIST IN(" + Laczenie.ZlaczKlauzuleIN(idListow) + ")");
                DataTable dt = this.Baza.UruchomQuery(sql.ToString());

                if (dt == null || dt.Rows.Count == 0)
                {
                    continue;
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var item = PodpaczkaGeis.Konwertuj(row);
                        wynik.Add(item);
                    }
                }
            }
            return wynik;
        }

        /// <returns></returns>
        public ListGeis GetListGeis(int idListu)
        {
            // Reads one GEIS waybill by LIST.ID with no AKTYWNY filter. It returns null when
            // absent, throws when several rows match, and otherwise loads packages through the
            // single-id overload.
            ListGeis wynik = null;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            // Append without a line break still separates the select list from FROM, because the
            // next text starts with a space.
            sql.Append(SelectZList());
            sql.AppendLine(" FROM GEIS_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(string.Format(" WHERE l.ID = {0}", idListu));

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt == null || dt.Rows.Count == 0)
            {
                wynik = null;
            }
            else if (dt.Rows.Count == 1)
            {
                wynik = new ListGeis();
                wynik.Konwertuj(dt.Rows[0], base.Kultura, FORMAT_DATY);
                UzupelnijDanezList(wynik, dt.Rows[0]);
                var paczki = GetPaczkiGeis(wynik.ID);
                wynik.SetPaczki(paczki);
            }
            else
            {
                throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + Model.COMON.Serializacja.SerializeObjectToString(dt));
            }
            return wynik;
        }


        //DELTA
        /// <summary>
        /// Pobiera listy DELTA
        /// </summary>
        public List<ListDelta> GetListyDelta(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            // Works like the Apaczka list query on DELTA_LIST, including the czyWszystkie filter
            // that keeps DO_WYDANIA and WYSLANO rows.
            List<ListDelta> kolekcjaWyniku = new List<ListDelta>();

            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(SelectZList());
            sql.AppendLine(" FROM DELTA_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.DO_WYDANIA));
            }
            if (czyWszystkie)
            {
                // The conditions are joined with AND, so when czyDoWydania is also set only
                // DO_WYDANIA rows remain.
                sql.AppendLine(string.Format(" AND l.SYMBOL_STATUSU IN ('{0}','{1}') ", StatusAplikacji.DO_WYDANIA, StatusAplikacji.WYSLANO));
            }
            if (idListu > 0)
            {
                sql.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sql.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            sql.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = this.Baza.UruchomQuery(sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListDelta item = new ListDelta() { LP = i + 1 };
                    item.Konwertuj(dt.Rows[i], base.Kultura, FORMAT_DATY);
                    UzupelnijDanezList(item, dt.Rows[i]);
                    kolekcjaWyniku.Add(item);
                }
                // Passes the converted items to the Delta package overload, so packages are
                // attached to the same objects this method returns.
                GetPaczkiDelta(kolekcjaWyniku);
            }
            else
            {
                kolekcjaWyniku = new List<ListDelta>();
            }
            return kolekcjaWyniku;
        }

        /// <summary>
        /// Pobiera paczki DELTA dla wskazanego idListu
        /// </summary>
        public List<PodpaczkaDelta> GetPaczkiDelta(int idListu)
        {
            // Wraps the single id in a list so that one waybill's packages go through the same
            // batched query path as a whole result set.
            List<int> listaListow = new List<int>();
            listaListow.Add(idListu);

            return GetPaczkiDelta(listaListow);
        }
    }
}

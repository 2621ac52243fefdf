/*
 * Reads carrier shipment records and their packages from the database through the shared Historia
 * object, and writes shipment numbers back. GetListy and GetList build SQL text on top of
 * GetRhenusSelect and turn each row into a ListRhenus. They then attach package rows read from
 * RHENUS_PACZKA in batches of list IDs. The Historia given to the constructor supplies Baza,
 * Kultura, FORMAT_DATY and the shared LIST columns, so every query depends on it.
 */
using DorvaTor.Model.COMON;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    public class HistoriaRhenus
    {
        public readonly DorvaTor.Model.HISTORIA.Historia HistoriaOgolna;
        public HistoriaRhenus(HISTORIA.Historia historia)
        {
            this.HistoriaOgolna = historia;
            // The flag is copied once, as a bool value; later changes on the Historia object are
            // not reflected here.
            this.CzyPolaczeniePrawidlowe = historia.CzyPolaczeniePrawidlowe;
        }
        public bool CzyPolaczeniePrawidlowe { get; private set; }

        /// <summary>
        /// Filters are appended to one WHERE clause; only active LIST rows are ever returned.
        /// </summary>
        public List<ListRhenus> GetListy(int idListu, bool czybezListu, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListRhenus> listy = new List<ListRhenus>();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetRhenusSelect());
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");
            if (czybezListu)
            {
                // Matches only an empty-string number; rows whose NUMER_LP is NULL do not satisfy
                // this condition.
                sb.AppendLine(" AND l.NUMER_LP = '' ");
            }
            // The ID filter applies only when czyWszystkie is true and idListu is positive;
            // otherwise idListu is ignored.
            if (czyWszystkie && idListu > 0)
            {
                sb.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }

            // DateTime.MinValue means no bound. Dates are written as month/day/year and widened to
            // whole days, so month 3, day 5 gives '3/5/<year> 00:00:00' here and 23:59:59 for the
            // upper bound.
            if (dataOd > DateTime.MinValue)
            {
                sb.AppendLine(String.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                sb.AppendLine(String.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                // The Guid constructor throws FormatException for text that is not a GUID. Valid
                // input is rewritten as 32 uppercase hex digits without hyphens before comparison
                // with GUID_KONTA.
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            // Sorts descending by the first selected column, which is the first column of fl.*.
            sb.AppendLine(" ORDER BY 1 desc ");

            var wynik = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());
            if (wynik != null && wynik.Rows.Count > 0)
            {
                for (int i = 0; i < wynik.Rows.Count; i++)
                {
                    // LP numbers rows from 1 in query order.
                    ListRhenus list = new ListRhenus()
                    {
                        LP = i + 1
                    };
                    list.Konwertuj(wynik.Rows[i], HistoriaOgolna.Kultura, HistoriaOgolna.FORMAT_DATY);
                    HistoriaOgolna.UzupelnijDanezList(list, wynik.Rows[i]);
                    listy.Add(list);
                }
                // Packages for all lists are loaded by one batched call after the loop, not by one
                // query per list.
                GetPaczki(listy);
            }
            else
            {
                listy = new List<ListRhenus>();
            }
            return listy;
        }

        /// <summary>
        /// Puts fl.* first, so ORDER BY 1 refers to a RHENUS_LIST column. The outer join keeps
        /// RHENUS_LIST rows without a LIST match, but GetListy's l.AKTYWNY condition then excludes
        /// them.
        /// </summary>
        private string GetRhenusSelect()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(this.HistoriaOgolna.SelectZList());
            sb.AppendLine(" FROM RHENUS_LIST fl ");
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");

            return sb.ToString();
        }

        public List<PodpaczkaRhenus> GetPaczki(int idListu)
        {
            return GetPaczki(new List<int> { idListu });
        }
        /// <summary>
        /// Fills the given lists in place; nothing is returned.
        /// </summary>
        public void GetPaczki(List<ListRhenus> listyBezPaczek)
        {
            var idListy = listyBezPaczek.Select(lp => lp.ID).ToList();
            var paczki = GetPaczki(idListy);
            PrzypiszPaczkiDoListow(listyBezPaczek, paczki);
        }
        public List<PodpaczkaRhenus> GetPaczki(List<int> idListow)
        {
            List<PodpaczkaRhenus> paczki = new List<PodpaczkaRhenus>();

            // IDs are queried 500 at a time to keep each IN list bounded.
            int iloscwOneTime = 500;
            var blokami = DorvaTor.ModelSTD.UTILS.Zaokraglanie.WGoreDoCalkowitej((float)idListow.Count / (float)iloscwOneTime);

            for (int i = 0; i < blokami; i++)
            {
                // przyciecie listy
                List<int> mniejszaLista = new List<int>();
                for (int j = 0; j < iloscwOneTime; j++)
                {
                    var indx = (i * iloscwOneTime) + j;
                    // Ends the last, partial block. With 1201 IDs, block 2 takes indices 1000 to
                    // 1200, which is 201 IDs, and breaks at 1201.
                    if (indx == idListow.Count)
                        break;
                    mniejszaLista.Add(idListow[indx]);
                }


                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT * FROM RHENUS_PACZKA WHERE LIST_ID IN(" + DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(mniejszaLista) + ")");
                var wynik = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());
                if (wynik != null && wynik.Rows.Count > 0)
                {
                    foreach (var row in wynik.Rows)
                    {
                        // Each row becomes one package, whatever list it belongs to; matching to
                        // lists happens later by IdListu.
                        PodpaczkaRhenus paczka = new PodpaczkaRhenus(row as System.Data.DataRow);
                        paczki.Add(paczka);
                    }
                }
            }

            return paczki;
        }

        /// <summary>
        /// Returns null when no row matches, and a list with its packages attached when exactly one
        /// does.
        /// </summary>
        public ListRhenus GetList(int idListu)
        {
            ListRhenus list = null;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetRhenusSelect());
            sb.AppendLine(" WHERE fl.ID = " + idListu.ToString());
            var wynik = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

            if (wynik == null || wynik.Rows.Count == 0)
            {
                list = null;
            }
            else if (wynik.Rows.Count == 1)
            {
                list = new ListRhenus();
                list.Konwertuj(wynik.Rows[0], HistoriaOgolna.Kultura, HistoriaOgolna.FORMAT_DATY);
                HistoriaOgolna.UzupelnijDanezList(list, wynik.Rows[0]);
                var paczki = GetPaczki(list.ID);
                list.SetPaczki(paczki);
            }
            else
            {
                // Several rows for one ID are treated as an error, and the serialized result is
                // included in the message.
                throw new Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + COMON.Serializacja.SerializeObjectToString(wynik));
            }

            return list;
        }

        /// <summary>
        /// Every list receives a list from SetPaczki, an empty one when no package matches its ID.
        /// Each list scans the whole package list.
        /// </summary>
        public static void PrzypiszPaczkiDoListow(List<ListRhenus> listy, List<PodpaczkaRhenus> paczki)
        {
            foreach (var list in listy)
            {
                List<PodpaczkaRhenus> paczkiListu = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiListu);
            }
        }

        public bool DodajNumerListu(int idListu, string nrPrzesylki)
        {
            // A null number becomes an empty string, and single quotes are doubled so the text
            // stays inside its SQL literal.
            string nrBezpieczny = (nrPrzesylki ?? string.Empty).Replace("'", "''");
            List<string> zapytania = new List<string>();
            zapytania.Add(string.Format("UPDATE LIST SET {0} = '{1}' WHERE {2} = {3}", "NUMER_LP", nrBezpieczny, "Id", idListu));
            // The same number is written to both LIST and RHENUS_LIST so the two tables agree.
            zapytania.Add(string.Format("UPDATE RHENUS_LIST SET NUMER_LP = '{0}' WHERE ID = {1}", nrBezpieczny, idListu));

            // Success means the value returned by UruchomNonQuery for both statements together is
            // positive.
            return this.HistoriaOgolna.Baza.UruchomNonQuery(zapytania) > 0;
        }
    }
}

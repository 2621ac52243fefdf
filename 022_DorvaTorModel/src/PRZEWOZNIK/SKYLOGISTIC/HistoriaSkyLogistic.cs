/*
 * Reads SkyLogistic consignment lists and their packages from the database, and writes dispatch
 * data back onto a list. GetListy builds one SQL query that joins SKY_LOGISTIC_LIST with LIST and
 * applies the optional filters. It then maps each row onto a ListSkyLogistic and loads the
 * packages for all returned lists in one batched pass through GetPaczki and
 * PrzypiszPaczkiDoListow. GetList and the single-id GetPaczki wrap these calls.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    public class HistoriaSkyLogistic
    {
        /// <summary>
        /// Supplies Baza for every query, and Kultura and FORMAT_DATY for turning rows into lists.
        /// </summary>
        private IHistoriaOgolna _ogolna;

        public HistoriaSkyLogistic(IHistoriaOgolna historia)
        {
            _ogolna = historia;
        }

        /// <summary>
        /// Returns the active lists that match the filters, each with its packages attached, or an
        /// empty list when nothing matches. A filter is skipped when idListu is 0 or less, when a
        /// date equals DateTime.MinValue (or dataDo equals DateTime.MaxValue), or when guidKonta is
        /// null or whitespace. czyDoWydania keeps only lists whose status symbol is
        /// StatusAplikacji.PP_PLP.
        /// </summary>
        public List<ListSkyLogistic> GetListy(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListSkyLogistic> listy = new List<ListSkyLogistic>();
            StringBuilder sbListy = new StringBuilder();
            sbListy.AppendLine("SELECT fl.*, ");
            // LIST columns get an L_ prefix so they cannot collide with same-named columns from
            // fl.*. The mapping loop reads them by these aliases.
            sbListy.AppendLine(" l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");
            sbListy.AppendLine(" l.ID_EXT AS L_ID_EXT,");
            sbListy.AppendLine(" l.PMS AS L_PMS,");
            sbListy.AppendLine(" l.NAZWA_BAZY AS L_NAZWA_BAZY,");
            sbListy.AppendLine(" l.NUMER_PMS AS L_NUMER_PMS,");
            sbListy.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            sbListy.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            sbListy.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            sbListy.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            sbListy.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sbListy.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            sbListy.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            sbListy.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");
            sbListy.AppendLine(" FROM SKY_LOGISTIC_LIST fl ");
            sbListy.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            sbListy.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sbListy.AppendLine(String.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.PP_PLP));
            }
            if (idListu > 0)
            {
                sbListy.AppendLine(String.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                // Dates are written month/day/year, and dataDo below uses 23:59:59, so both end
                // days are included whole. For example, day 5 of month 3 of year Y gives '3/5/Y
                // 00:00:00'.
                sbListy.AppendLine(String.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue && dataDo < DateTime.MaxValue)
            {
                sbListy.AppendLine(String.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!String.IsNullOrWhiteSpace(guidKonta))
            {
                // new Guid throws FormatException for a malformed guidKonta. A valid one is
                // compared as 32 upper-case hex digits without hyphens.
                sbListy.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            // Sorts on the first column of SKY_LOGISTIC_LIST, highest first.
            sbListy.AppendLine(" ORDER BY 1 desc ");

            DataTable tabelaListow = _ogolna.Baza.UruchomQuery(sbListy.ToString());
            if (tabelaListow != null && tabelaListow.Rows.Count > 0)
            {
                for (int i = 0; i < tabelaListow.Rows.Count; i++)
                {
                    // LP is the row's 1-based position in the sorted result.
                    ListSkyLogistic list = new ListSkyLogistic() { LP = i + 1 };
                    // Konwertuj fills the SKY_LOGISTIC_LIST fields, and the lines below set the L_
                    // columns taken from LIST.
                    list.Konwertuj(tabelaListow.Rows[i], _ogolna.Kultura, _ogolna.FORMAT_DATY);
                    // Null enum columns fall back to MetodaEksportuEnum.Brak and Zrodlo.Nieznane,
                    // and null dates fall back to DateTime.MinValue. Null text columns become
                    // empty strings through DBNull.ToString.
                    list.MetodaEksportu = (tabelaListow.Rows[i]["L_METODA_EKSPORTU"] != DBNull.Value) ? (MetodaEksportuEnum)Convert.ToInt32(tabelaListow.Rows[i]["L_METODA_EKSPORTU"]) : MetodaEksportuEnum.Brak;
                    list.IdPms = tabelaListow.Rows[i]["L_ID_EXT"].ToString();
                    list.NumerPms = tabelaListow.Rows[i]["L_NUMER_PMS"].ToString();
                    list.NazwaBazy = tabelaListow.Rows[i]["L_NAZWA_BAZY"].ToString();
                    list.Pms = (tabelaListow.Rows[i]["L_PMS"] != DBNull.Value) ? (Zrodlo)Convert.ToInt32(tabelaListow.Rows[i]["L_PMS"]) : Zrodlo.Nieznane;
                    list.DataImportu = tabelaListow.Rows[i]["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(tabelaListow.Rows[i]["L_DATA_IMPORTU"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
                    list.DataEksportu = tabelaListow.Rows[i]["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(tabelaListow.Rows[i]["L_DATA_EKSPORTU"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
                    list.DataZamkniecia = tabelaListow.Rows[i]["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(tabelaListow.Rows[i]["L_DATA_ZAMKNIECIA"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
                    list.NumerZamkniecia = tabelaListow.Rows[i]["L_NUMER_DWP"].ToString();
                    list.Status = new ModelSTD.COMON.RekordStatusu();
                    list.Status.DataAktualizacji = tabelaListow.Rows[i]["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(tabelaListow.Rows[i]["L_DATA_AKTUALIZACJI"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
                    list.Status.DataStatusu = tabelaListow.Rows[i]["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(tabelaListow.Rows[i]["L_DATA_STATUSU"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
                    list.Status.SymbolStatusu = tabelaListow.Rows[i]["L_SYMBOL_STATUSU"].ToString();
                    list.Status.OpisStatusu = tabelaListow.Rows[i]["L_OPIS_STATUSU"].ToString();

                    listy.Add(list);
                }
                // Packages for every list are fetched together after the loop instead of with one
                // query per list.
                GetPaczki(listy);
            }
            else
            {
                listy = new List<ListSkyLogistic>();
            }
            return listy;
        }

        /// <summary>
        /// Returns null when no row is found and throws InvalidOperationException when more than
        /// one comes back. With idListu of 0 or less, no id filter applies, so two or more active
        /// lists make it throw.
        /// </summary>
        public ListSkyLogistic GetList(int idListu)
        {
            List<ListSkyLogistic> listy = GetListy(idListu, false, true, DateTime.MinValue, DateTime.MaxValue, String.Empty);
            if (listy.Count() > 1)
            {
                throw new InvalidOperationException("Jest więcej niż 1 list o ID: " + idListu);
            }
            return listy.FirstOrDefault(); ;
        }

        public List<TowarSkyLogictic> GetPaczki(int idListu)
        {
            List<int> idListow = new List<int>();
            idListow.Add(idListu);
            return GetPaczki(idListow);
        }

        /// <summary>
        /// Fills the given lists in place, looking up packages by each list's ID.
        /// </summary>
        public void GetPaczki(List<ListSkyLogistic> listyBezPaczek)
        {
            List<int> idListow = listyBezPaczek.Select(lp => lp.ID).ToList();
            List<TowarSkyLogictic> paczki = GetPaczki(idListow);
            PrzypiszPaczkiDoListow(listyBezPaczek, paczki);
        }


        /// <summary>
        /// Loads packages in batches of up to 500 ids per IN clause and joins the results of every
        /// batch. For 1201 ids with count 3, the batches hold 500, 500 and 201 ids, because the
        /// break ends the last batch at the end of the id list.
        /// </summary>
        public List<TowarSkyLogictic> GetPaczki(List<int> idListow)
        {
            List<TowarSkyLogictic> paczki = new List<TowarSkyLogictic>();
            int iloscNaZakres = 500;

            int count = Zaokraglanie.WGoreDoCalkowitej((float)idListow.Count / (float)iloscNaZakres);
            for (int k = 0; k < count; k++)
            {
                List<int> zakres = new List<int>();
                for (int i = 0; i < iloscNaZakres; i++)
                {
                    int index = (k * iloscNaZakres) + i;
                    if (index == idListow.Count)
                    {
                        break;
                    }
                    else
                    {
                        zakres.Add(idListow[index]);
                    }
                }

                StringBuilder sbPaczki = new StringBuilder();
                sbPaczki.AppendLine("SELECT * FROM GLS_PACZKA WHERE LIST_ID IN(" + Laczenie.ZlaczKlauzuleIN(zakres) + ")");
                DataTable tabelaPaczek = _ogolna.Baza.UruchomQuery(sbPaczki.ToString());
                if (tabelaPaczek != null && tabelaPaczek.Rows.Count > 0)
                {
                    foreach (DataRow row in tabelaPaczek.Rows)
                    {
                        TowarSkyLogictic paczka = TowarSkyLogisticKonwerter.Konwertuj(row);
                        paczki.Add(paczka);
                    }
                }
            }
            return paczki;

        }

        /// <summary>
        /// Gives each list the packages whose IdListu equals its ID, scanning all packages once per
        /// list. A list with no packages still receives an empty list.
        /// </summary>
        public static void PrzypiszPaczkiDoListow(List<ListSkyLogistic> listy, List<TowarSkyLogictic> paczki)
        {
            foreach (ListSkyLogistic list in listy)
            {
                List<TowarSkyLogictic> paczkiListu = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiListu);
            }
        }

        /// <summary>
        /// Returns true when at least one row was updated. Single quotes in numerWysylki are
        /// doubled so the SQL literal stays intact, and a null number is written as an empty
        /// string.
        /// </summary>
        public bool ZapiszDaneManifestu(int idListu, long idWydylki, string numerWysylki)
        {
            string queryZapisysWydylki = String.Format("UPDATE SKY_LOGISTIC_LIST SET ID_DISPATCH = '{0}', NR_DISPATCH = '{1}' WHERE ID = {2}", idWydylki, numerWysylki?.Replace("'", "''"), idListu);
            return _ogolna.Baza.UruchomNonQuery(queryZapisysWydylki) > 0;
        }
    }
}

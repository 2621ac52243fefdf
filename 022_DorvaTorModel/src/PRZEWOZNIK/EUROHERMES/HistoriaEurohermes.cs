/*
 * Reads EUROHERMES_LIST rows, left-joined to LIST on ID, through the database that the
 * IHistoriaOgolna given to the constructor exposes, and turns each row into a ListEurohermes.
 * GetSelect builds the shared SELECT, FROM and JOIN text. GetListy adds filters and sorting to it,
 * GetList adds a single ID condition, and both run the resulting SQL through Baza.UruchomQuery.
 * Each row is filled first by Konwertuj, using the shared culture and date format, and then by
 * GetDaneZList. Where both set the same property, GetDaneZList's value wins.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// 
    /// </summary>
    public class HistoriaEurohermes
    {
        /// <summary>
        /// Supplies Baza, Kultura and FORMAT_DATY. Every query method dereferences it, so it must
        /// be set before GetListy or GetList is called.
        /// </summary>
        private IHistoriaOgolna _ogolna = null;

        /// <summary>
        /// 
        /// </summary>
        public HistoriaEurohermes(IHistoriaOgolna ogolna)
        {
         _ogolna = ogolna;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="idListu"></param>
        /// <param name="czyDoWydania"></param>
        /// <param name="czyWszystkie"></param>
        /// <param name="dataOd"></param>
        /// <param name="dataDo"></param>
        /// <param name="guidKonta"></param>
        /// <returns></returns>
        public List<ListEurohermes> GetListy(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd, DateTime dataDo, String guidKonta)
        {
            List<ListEurohermes> RetVal = new List<ListEurohermes>();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetSelect());
            // This condition tests a LIST column. A row with no matching LIST row has null here
            // and drops out, so GetListy returns only joined rows, while GetList has no such
            // filter.
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (czyDoWydania)
            {
                sb.AppendLine(" AND l.SYMBOL_STATUSU = '" + StatusAplikacji.PP_PLP + "' ");
            }

            // An idListu of zero or below means no ID filter.
            if (idListu > 0)
            {
                sb.AppendLine(" AND fl.ID = " + idListu + " ");
            }           

            // DateTime.MinValue, the default, leaves the range open. Date parts are written
            // month/day/year without padding, so month 3, day 5 gives '3/5/<year> 00:00:00'. The
            // upper bound uses 23:59:59 so the whole of the last day is included.
            if (dataOd > DateTime.MinValue)
            {
                sb.AppendLine(" AND l.DATA_EKSPORTU >= '" + dataOd.Month + "/" + dataOd.Day + "/" + dataOd.Year + " 00:00:00'");
            }
            if (dataDo > DateTime.MinValue)
            {
                sb.AppendLine(" AND l.DATA_EKSPORTU <= '" + dataDo.Month + "/" + dataDo.Day + "/" + dataDo.Year + " 23:59:59'");
            }

            if (String.IsNullOrWhiteSpace(guidKonta) == false)
            {
                // The Guid constructor throws on text that is not a GUID. Format N gives 32 hex
                // digits without hyphens, and ToUpper then maps every accepted spelling to one
                // form.
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
                      
            // Sorts descending by the first selected column, which is the first column of fl.*.
            sb.AppendLine(" ORDER BY 1 desc ");

            DataTable dt = this._ogolna.Baza.UruchomQuery(sb.ToString());

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListEurohermes list = new ListEurohermes();
                    // LP is the one-based position of the row in the sorted result.
                    list.LP = i + 1;
                    list.Konwertuj(dt.Rows[i], this._ogolna.Kultura, this._ogolna.FORMAT_DATY);
                    this.GetDaneZList(list, dt.Rows[i]);
                    RetVal.Add(list);
                }
            }
            else
            {
                // A null or empty result gives an empty list, never null.
                RetVal = new List<ListEurohermes>();
            }

            return RetVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="idListu"></param>
        /// <returns></returns>
        public ListEurohermes GetList(int idListu)
        {
            ListEurohermes RetVal;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(this.GetSelect());
            // Unlike GetListy, this query applies no AKTYWNY, status, date or account filter.
            sb.AppendLine($@" WHERE fl.ID = {idListu}");

            DataTable dt = this._ogolna.Baza.UruchomQuery(sb.ToString());

            if (dt != null && dt.Rows.Count > 0)
            {
                RetVal = new ListEurohermes();
                // If several rows match, only the first one is used.
                RetVal.Konwertuj(dt.Rows[0], this._ogolna.Kultura, this._ogolna.FORMAT_DATY);
                this.GetDaneZList(RetVal, dt.Rows[0]);
            }
            else
            {
                // Callers must handle null when the ID has no row.
                RetVal = null;
            }

            return RetVal;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dr"></param>
        private void GetDaneZList(ListEurohermes list, DataRow dr)
        {
            // The L_ aliases keep these LIST values apart from any same-named columns in fl.*. A
            // DBNull value turns into an empty string through ToString.
            list.GuidKonta = dr["L_GUID_KONTA"].ToString();
            // A DBNull value becomes 0 cast to the enum. Dates are parsed from their text with the
            // shared culture and fall back to DateTime.MinValue.
            list.MetodaEksportu = (MetodaEksportuEnum)(dr["L_METODA_EKSPORTU"] != DBNull.Value ? Convert.ToInt32(dr["L_METODA_EKSPORTU"]) : 0);
            list.DataImportu = (dr["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_IMPORTU"].ToString(), this._ogolna.Kultura) : DateTime.MinValue);
            list.DataEksportu = (dr["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_EKSPORTU"].ToString(), this._ogolna.Kultura) : DateTime.MinValue);
            list.DataZamkniecia = (dr["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_ZAMKNIECIA"].ToString(), this._ogolna.Kultura) : DateTime.MinValue);
            list.NumerZamkniecia = dr["L_NUMER_DWP"].ToString();
            // A fresh RekordStatusu replaces whatever Status held, so every status field comes
            // from the LIST columns.
            list.Status = new RekordStatusu();
            list.Status.DataAktualizacji = (dr["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_AKTUALIZACJI"].ToString(), this._ogolna.Kultura) : DateTime.MinValue);
            list.Status.DataStatusu = (dr["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_STATUSU"].ToString(), this._ogolna.Kultura) : DateTime.MinValue);
            list.Status.SymbolStatusu = dr["L_SYMBOL_STATUSU"].ToString();
            list.Status.OpisStatusu = dr["L_OPIS_STATUSU"].ToString();
            list.IdPms = dr["L_ID_EXT"].ToString();
            list.Pms = (Zrodlo)(dr["L_PMS"] != DBNull.Value ? Convert.ToInt16(dr["L_PMS"]) : 0);
            list.NumerPms = dr["L_NUMER_PMS"].ToString();
            list.NazwaBazy = dr["L_NAZWA_BAZY"].ToString();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private string GetSelect()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT fl.*, ");

            sb.AppendLine(" l.ID_EXT AS L_ID_EXT,");
            sb.AppendLine(" l.PMS AS L_PMS,");
            sb.AppendLine(" l.NAZWA_BAZY AS L_NAZWA_BAZY,");
            sb.AppendLine(" l.NUMER_PMS AS L_NUMER_PMS,");
            sb.AppendLine(" l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");
            sb.AppendLine(" l.GUID_KONTA AS L_GUID_KONTA,");
            sb.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            sb.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            sb.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            sb.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            sb.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sb.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            sb.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            // The last column has no trailing comma because FROM follows it; AppendLine puts each
            // fragment on its own line.
            sb.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");

            sb.AppendLine(" FROM EUROHERMES_LIST fl ");

            // Callers append their WHERE clause directly after this join.
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");

            return sb.ToString();
        }
    }
}

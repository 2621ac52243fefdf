/*
 * Reads shipment records from the database and turns each row into a ListInPostShipXFull.
 * GetSelect builds one query over the LIST table, left-joined to INPOST_SHIPX_LIST. GetListy or
 * GetList appends WHERE conditions and runs the query through the Baza of the injected
 * IHistoriaOgolna. Each row is then filled in two passes: first the record's own Konwertuj, then
 * GetDaneZList for the LIST columns. That same IHistoriaOgolna also supplies the culture and date
 * format used for parsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class HistoriaInPostShipX
    {
        /// <summary>
        /// Provides Baza, Kultura and FORMAT_DATY to every query and conversion here, so a null
        /// value makes every call throw.
        /// </summary>
        private IHistoriaOgolna _ogolna;

        public HistoriaInPostShipX(IHistoriaOgolna ogolna)
        {
            _ogolna = ogolna;
        }

        /// <summary>
        /// Returns the active records that match every filter that is set. An idListu of 0 or less,
        /// a blank guidKonta, false flags and DateTime.MinValue dates each switch their filter off,
        /// and a dataDo of DateTime.MaxValue also means no upper bound. With no filter set, no
        /// WHERE is added and every row is read.
        /// </summary>
        public List<ListInPostShipXFull> GetListy(int idListu, bool czyDoWydania, bool czyBezNumeruListu, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListInPostShipXFull> result = new List<ListInPostShipXFull>();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetSelect());
            List<string> whereList = new List<string>();
            if (idListu > 0)
            {
                whereList.Add(String.Format(" l.ID = {0} ", idListu));
            }
            if (string.IsNullOrWhiteSpace(guidKonta) == false)
            {
                // The GUID is written as 32 upper-case hex digits without hyphens (format "N"), so
                // stored values must use that form. A string that is not a valid GUID makes the
                // Guid constructor throw before any query runs.
                whereList.Add(" l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }
            // Each status flag adds its own equality test on SYMBOL_STATUSU, and like every other
            // condition it is joined with AND.
            if (czyDoWydania)
            {
                whereList.Add(String.Format(" l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.PP_PLP));
            }
            if (czyBezNumeruListu)
            {
                whereList.Add(String.Format(" l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.PP_RLP));
            }
            if (dataOd > DateTime.MinValue)
            {
                // Dates are written as month/day/year, and the time part of the arguments is
                // dropped. dataOd is pinned to 00:00:00 and dataDo to 23:59:59, so both ends cover
                // whole days; day 5 of month 3 becomes '3/5/<year> 00:00:00'.
                whereList.Add(String.Format(" l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if ((dataDo > DateTime.MinValue) && (dataDo < DateTime.MaxValue))
            {
                whereList.Add(String.Format(" l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            // WHERE is added only when at least one condition exists, because a bare WHERE would
            // not be valid SQL.
            string where = Laczenie.ZlaczStringi(whereList, "\r\nAND ");
            if (whereList.Count > 0)
            {
                sb.AppendLine("WHERE " + where);
            }

            DataTable dt = _ogolna.Baza.UruchomQuery(sb.ToString());
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows whose AKTYWNY is not the Firebird true value are skipped. LP still
                    // comes from the row index, so numbering keeps gaps: if row 0 is inactive, the
                    // first returned record has LP 2.
                    if (dt.Rows[i]["AKTYWNY"].ToString() != FirebirdBool.TRUE) { continue; }
                    ListInPostShipXFull rekord = new ListInPostShipXFull()
                    {
                        LP = i + 1
                    };
                    // Konwertuj fills the record from the row first. GetDaneZList then sets the
                    // LIST-table fields from the L_ aliased columns.
                    rekord.Konwertuj(dt.Rows[i], _ogolna.Kultura, _ogolna.FORMAT_DATY);
                    GetDaneZList(rekord, dt.Rows[i]);
                    result.Add(rekord);
                }
            }
            else
            {
                // Yields an empty list rather than null when there is no table or no row, so
                // callers can iterate without a null check.
                result = new List<ListInPostShipXFull>();
            }
            return result;
        }

        /// <summary>
        /// Matches on fl.ID, so a LIST row with no INPOST_SHIPX_LIST row is not found. Unlike
        /// GetListy, it does not check AKTYWNY or set LP, reads only the first row, and returns
        /// null when nothing matches.
        /// </summary>
        public ListInPostShipXFull GetList(int idListu)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetSelect());
            sb.AppendLine(String.Format(" WHERE fl.ID = {0}", idListu));
            DataTable dt = _ogolna.Baza.UruchomQuery(sb.ToString());
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                ListInPostShipXFull rekord = new ListInPostShipXFull();
                rekord.Konwertuj(dt.Rows[0], _ogolna.Kultura, _ogolna.FORMAT_DATY);
                GetDaneZList(rekord, dt.Rows[0]);
                return rekord;
            }
            return null;
        }

        /// <summary>
        /// Copies the LIST columns, read under their L_ aliases, onto the record. NULL dates become
        /// DateTime.MinValue, a NULL export method or PMS becomes 0, and NULL text becomes an empty
        /// string. Dates are parsed with _ogolna.Kultura, so text that culture cannot read throws
        /// FormatException.
        /// </summary>
        private void GetDaneZList(ListInPostShipXFull list, DataRow dr)
        {
            list.GuidKonta = dr["L_GUID_KONTA"].ToString();
            list.MetodaEksportu = (MetodaEksportuEnum)((dr["L_METODA_EKSPORTU"] != DBNull.Value) ? Convert.ToInt32(dr["L_METODA_EKSPORTU"]) : 0);
            list.DataImportu = (dr["L_DATA_IMPORTU"] != DBNull.Value) ? DateTime.Parse(dr["L_DATA_IMPORTU"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
            list.DataEksportu = (dr["L_DATA_EKSPORTU"] != DBNull.Value) ? DateTime.Parse(dr["L_DATA_EKSPORTU"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
            list.DataZamkniecia = (dr["L_DATA_ZAMKNIECIA"] != DBNull.Value) ? DateTime.Parse(dr["L_DATA_ZAMKNIECIA"].ToString(), _ogolna.Kultura) : DateTime.MinValue;
            list.NumerZamkniecia = dr["L_NUMER_DWP"].ToString();
            list.Status = new RekordStatusu
            {
                DataAktualizacji = (dr["L_DATA_AKTUALIZACJI"] != DBNull.Value) ? DateTime.Parse(dr["L_DATA_AKTUALIZACJI"].ToString(), _ogolna.Kultura) : DateTime.MinValue,
                DataStatusu = (dr["L_DATA_STATUSU"] != DBNull.Value) ? DateTime.Parse(dr["L_DATA_STATUSU"].ToString(), _ogolna.Kultura) : DateTime.MinValue,
                SymbolStatusu = dr["L_SYMBOL_STATUSU"].ToString(),
                OpisStatusu = dr["L_OPIS_STATUSU"].ToString()
            };
            list.IdPms = dr["L_ID_EXT"].ToString();
            list.Pms = (Zrodlo) ((dr["L_PMS"] != DBNull.Value) ? Convert.ToInt16(dr["L_PMS"]) : 0);
            list.NumerPms = dr["L_NUMER_PMS"].ToString();
            list.NazwaBazy = dr["L_NAZWA_BAZY"].ToString();
        }

        /// <summary>
        /// Selects every INPOST_SHIPX_LIST column through fl.*, plus chosen LIST columns renamed
        /// with an L_ prefix. The prefix keeps them apart from same-named columns such as ID, which
        /// both tables have. The LEFT OUTER JOIN keeps LIST rows with no INPOST_SHIPX_LIST row,
        /// leaving their fl columns NULL.
        /// </summary>
        private string GetSelect()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(" l.AKTYWNY ,");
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
            sb.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");
            sb.AppendLine(" FROM LIST l  \r\nLEFT OUTER JOIN  INPOST_SHIPX_LIST fl ON l.ID  = fl.ID ");
            return sb.ToString();
        }
    }
}

/*
 * Reads and updates Omnisell shipment records kept in table OMNISELL_LIST alongside the general
 * LIST table, using the database object of the Historia passed in. PobierzListy builds one SQL
 * query from its optional filters and runs it. It turns each row into a ListOmnisell, first
 * through the object's own Konwertuj and then through GetDaneZList for the joined LIST columns.
 * The three ZmienStan methods write the STAN column of OMNISELL_LIST. The ordered and cancelled
 * variants also set or clear the label number in both tables in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    public class HistoriaOmnisell
    {
        /// <summary>
        /// Supplies the database access, culture and date format used by every query and date parse
        /// below.
        /// </summary>
        public readonly HISTORIA.Historia HistoriaOgolna;

        public HistoriaOmnisell(HISTORIA.Historia historia)
        {
            HistoriaOgolna = historia;
            // Copied once as a bool value, so later changes on the Historia object do not show up
            // here.
            CzyPolaczeniePrawidlowe = historia.CzyPolaczeniePrawidlowe;
        }

        public bool CzyPolaczeniePrawidlowe { get; set; }

        /// <summary>
        /// A zero or negative idListu, DateTime.MinValue dates and a null or blank guidKonta each
        /// leave that filter out. An empty list is returned when nothing matches or the query
        /// yields no table.
        /// </summary>
        public List<ListOmnisell> PobierzListy(int idListu, bool doWydania, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            List<ListOmnisell> lista = new List<ListOmnisell>();
            var sql = new StringBuilder();
            // LIST columns get an L_ prefix so GetDaneZList can read them apart from the
            // OMNISELL_LIST columns brought in by fl.*.
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(" l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");
            sql.AppendLine(" l.ID_EXT AS L_ID_EXT,");
            sql.AppendLine(" l.PMS AS L_PMS,");
            sql.AppendLine(" l.NAZWA_BAZY AS L_NAZWA_BAZY,");
            sql.AppendLine(" l.NUMER_PMS AS L_NUMER_PMS,");
            sql.AppendLine(" l.GUID_KONTA AS L_GUID_KONTA,");
            sql.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            sql.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            sql.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            sql.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            sql.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sql.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            sql.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            sql.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");
            sql.AppendLine(" FROM OMNISELL_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            // Because this condition is on l, OMNISELL_LIST rows with no matching LIST row are
            // dropped despite the outer join.
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");

            if (doWydania)
            {
                sql.AppendLine(String.Format(" AND l.SYMBOL_STATUSU = '{0}' ", ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PLP));
            }
            if (idListu > 0)
            {
                sql.AppendLine(String.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                // The date is written month/day/year from 00:00:00, and dataDo below up to
                // 23:59:59, so both bounds cover whole days whatever time part the arguments
                // carry.
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }
            if (!String.IsNullOrWhiteSpace(guidKonta))
            {
                // Guid.Parse throws FormatException on text that is not a GUID. Format N gives 32
                // hex digits with no hyphens, which are upper-cased before the comparison.
                sql.AppendLine(" AND l.GUID_KONTA = '" + Guid.Parse(guidKonta).ToString("N").ToUpper() + "'");
            }
            // Sorts descending by the first column that fl.* yields. LP below numbers the rows
            // from 1 in that order, so the first row returned gets LP 1.
            sql.AppendLine(" ORDER BY 1 desc ");
            DataTable dt = HistoriaOgolna.Baza.UruchomQuery(sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var list = new ListOmnisell { LP = i + 1 };
                    // Konwertuj runs first with the row; GetDaneZList must then get the same row
                    // to add the L_ columns.
                    list.Konwertuj(dt.Rows[i], HistoriaOgolna.Kultura, HistoriaOgolna.FORMAT_DATY);
                    GetDaneZList(list, dt.Rows[i]);
                    lista.Add(list);
                }
            }
            else
                lista = new List<ListOmnisell>();
            return lista;
        }

        public bool ZmienStanNaUsuniety(int idListu)
        {
            // Returns true only if a row with this ID existed and was updated.
            var sql = String.Format("UPDATE OMNISELL_LIST SET STAN = {0} WHERE ID = {1}", (int)ENUMS.StanListuOmnisell.UsunietyZOmnisell, idListu);
            return HistoriaOgolna.Baza.UruchomNonQuery(sql) > 0;
        }

        /// <summary>
        /// Copies the L_ columns into list. Null dates become DateTime.MinValue, null text columns
        /// become empty strings through DBNull's ToString, and a null METODA_EKSPORTU becomes the
        /// enum default. L_PMS has no null check, so Convert.ToInt32 throws if it is null.
        /// </summary>
        private void GetDaneZList(ListOmnisell list, DataRow dr)
        {
            list.IdPms = dr["L_ID_EXT"].ToString();
            list.Pms = (ModelSTD.COMMON.ENUMS.Zrodlo)Convert.ToInt32(dr["L_PMS"]);
            list.NazwaBazy = dr["L_NAZWA_BAZY"].ToString();
            list.NumerPms = dr["L_NUMER_PMS"].ToString();
            list.GuidKonta = dr["L_GUID_KONTA"].ToString();
            list.MetodaEksportu = dr["L_METODA_EKSPORTU"] != DBNull.Value ? (ModelSTD.COMMON.ENUMS.MetodaEksportuEnum)Convert.ToInt32(dr["L_METODA_EKSPORTU"]) : default(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum);
            list.DataImportu = dr["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_IMPORTU"].ToString(), HistoriaOgolna.Kultura) : DateTime.MinValue;
            list.DataEksportu = dr["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_EKSPORTU"].ToString(), HistoriaOgolna.Kultura) : DateTime.MinValue;
            list.DataZamkniecia = dr["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_ZAMKNIECIA"].ToString(), HistoriaOgolna.Kultura) : DateTime.MinValue;
            list.NumerZamkniecia = dr["L_NUMER_DWP"].ToString();
            // Builds a new RekordStatusu on each call, replacing any earlier Status object on
            // list.
            list.Status = new ModelSTD.COMON.RekordStatusu
            {
                DataAktualizacji = dr["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_AKTUALIZACJI"].ToString(), HistoriaOgolna.Kultura) : DateTime.MinValue,
                DataStatusu = dr["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_STATUSU"].ToString(), HistoriaOgolna.Kultura) : DateTime.MinValue,
                SymbolStatusu = dr["L_SYMBOL_STATUSU"].ToString(),
                OpisStatusu = dr["L_OPIS_STATUSU"].ToString()
            };
        }

        public bool ZmienStanZamowiono(string numer, int idListu)
        {
            // Both updates go to UruchomNonQuery as one list, so the Omnisell row and the LIST row
            // receive the same label number.
            List<FbCommand> list = new List<FbCommand>();
            var zmianaOmnisell = new FbCommand(String.Format("UPDATE OMNISELL_LIST SET NUMER_LISTU = @numer, STAN = {0} WHERE ID = {1}", (int)ENUMS.StanListuOmnisell.ZamowionaEtykieta, idListu));
            // A null numer is stored as an empty string in both tables.
            zmianaOmnisell.Parameters.Add("@numer", numer ?? string.Empty);
            list.Add(zmianaOmnisell);
            var zmianaListu = new FbCommand(String.Format("UPDATE LIST SET NUMER_LP = @numer WHERE ID = {0}", idListu));
            zmianaListu.Parameters.Add("@numer", numer ?? string.Empty);
            list.Add(zmianaListu);
            // Returns true when UruchomNonQuery reports a result above zero.
            return HistoriaOgolna.Baza.UruchomNonQuery(list) > 0;
        }

        public bool ZmienStanAnulowany(int idListu)
        {
            List<FbCommand> list = new List<FbCommand>();
            // Cancelling empties NUMER_LISTU and NUMER_LP, the same two columns ZmienStanZamowiono
            // fills.
            list.Add(new FbCommand(String.Format("UPDATE OMNISELL_LIST SET NUMER_LISTU = '', STAN = {0} WHERE ID = {1}", (int)ENUMS.StanListuOmnisell.AnulowanyUKuriera, idListu)));
            list.Add(new FbCommand(String.Format("UPDATE LIST SET NUMER_LP = '' WHERE ID = {0}", idListu)));
            return HistoriaOgolna.Baza.UruchomNonQuery(list) > 0;
        }
    }
}

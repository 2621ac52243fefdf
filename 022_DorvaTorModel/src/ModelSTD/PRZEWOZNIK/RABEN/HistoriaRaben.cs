/*
 * Builds a Firebird query over RABEN_LIST joined with LIST, adding a condition and a parameter
 * only for each filter that is set, and turns each returned row into a ListRaben. The general
 * history object supplies the connection, the shared LIST columns, the culture and the date
 * format, and it fills each note's common fields.
 */
using DorvaTor.Model.HISTORIA;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    /// <summary>
    /// Reads Raben consignment notes (RABEN_LIST joined with LIST) from the history database.
    /// </summary>
    public class HistoriaRaben
    {
        public readonly Historia HistoriaOgolna;

        public HistoriaRaben(Historia historia)
        {
            this.HistoriaOgolna = historia;
            // The flag is copied once here, so a later change of the connection state in historia
            // is not seen through this object.
            this.CzyPolaczeniePrawidlowe = historia.CzyPolaczeniePrawidlowe;
        }
        public bool CzyPolaczeniePrawidlowe { get; private set; }

        /// <summary>
        /// Active notes of the account, newest first. bezManifestu keeps notes with no manifest number
        /// (NUMER_DWP); czyWszystkie narrows nothing. idListu &lt;= 0, DateTime.MinValue and an empty
        /// guidKonta switch off their filter.
        /// </summary>
        public List<ListRaben> GetListy(int idListu, bool bezManifestu, bool czyWszystkie, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var parametry = new List<FbParameter>();
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT fl.*, ");
            sql.AppendLine(HistoriaOgolna.SelectZList());
            sql.AppendLine(" FROM RABEN_LIST fl ");
            sql.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            // Because this condition tests a LIST column, RABEN_LIST rows with no matching LIST
            // row drop out despite the outer join.
            sql.AppendLine(" WHERE l.AKTYWNY = '1'");
            if (bezManifestu)
            {
                sql.AppendLine(" AND (l.NUMER_DWP IS NULL OR l.NUMER_DWP = '') ");
            }
            if (idListu > 0)
            {
                sql.AppendLine(" AND fl.ID = @ID ");
                parametry.Add(new FbParameter("ID", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                sql.AppendLine(" AND l.DATA_EKSPORTU >= @DATA_OD ");
                parametry.Add(new FbParameter("DATA_OD", dataOd.Date));
            }
            if (dataDo > DateTime.MinValue)
            {
                sql.AppendLine(" AND l.DATA_EKSPORTU <= @DATA_DO ");
                // Both bounds cover whole days: dataOd is cut to midnight and dataDo moved to
                // 23:59:59 of its own day, so a note exported at any time of that day still
                // matches.
                parametry.Add(new FbParameter("DATA_DO", dataDo.Date.AddDays(1).AddSeconds(-1)));
            }
            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sql.AppendLine(" AND l.GUID_KONTA = @GUID_KONTA ");
                // The account id is compared as 32 uppercase hex digits with no hyphens; text that
                // is not a GUID makes the Guid constructor throw before any query runs.
                parametry.Add(new FbParameter("GUID_KONTA", new Guid(guidKonta).ToString("N").ToUpper()));
            }
            sql.AppendLine(" ORDER BY 1 desc ");

            var listy = new List<ListRaben>();
            DataTable dt = HistoriaOgolna.Baza.UruchomQuery(sql.ToString(), parametry.ToArray());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var list = new ListRaben() { LP = listy.Count + 1 };
                    list.Konwertuj(row, HistoriaOgolna.Kultura, HistoriaOgolna.FORMAT_DATY);
                    HistoriaOgolna.UzupelnijDanezList(list, row);
                    listy.Add(list);
                }
            }
            return listy;
        }
    }
}

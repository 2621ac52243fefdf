/*
 * Builds a SQL query over GLSCZ_LIST left-joined to LIST, runs it through the wrapped Historia's
 * database, and turns each returned row into a ListGlsCz. GetListy adds optional filters for
 * status, id, export date range and account GUID, then orders by the first selected column,
 * descending. GetList reuses GetListy with only the id filter and refuses more than one match. The
 * wrapped Historia supplies the extra select columns, the database, the culture and date format
 * used for conversion, and the step that fills shared list fields from each row.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
   public class HistoriaGlsCz
   {
      public readonly Historia HistoriaOgolna;

      public HistoriaGlsCz(Historia historia)
      {
         this.HistoriaOgolna = historia;
         // The flag is copied once as a bool, so later changes on the wrapped Historia do not show
         // up in this property.
         this.CzyPolaczeniePrawidlowe = HistoriaOgolna.CzyPolaczeniePrawidlowe;
      }

      public bool CzyPolaczeniePrawidlowe { get; set; }

      /// <summary>
      /// Each filter is appended only when its argument is set: idListu above zero, a date later
      /// than DateTime.MinValue, or a non-blank account GUID.
      /// </summary>
      public List<ListGlsCz> GetListy(int idListu, bool czyDoWydania, bool czyWszystkie, System.DateTime dataOd, System.DateTime dataDo, string guidKonta)
      {
         List<ListGlsCz> zwroconeListy = new List<ListGlsCz>();
         StringBuilder sbQuery = new StringBuilder();
         sbQuery.AppendLine("SELECT fl.*, ");
         sbQuery.Append(this.HistoriaOgolna.SelectZList());
         sbQuery.AppendLine(" FROM GLSCZ_LIST fl ");
         sbQuery.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
         sbQuery.AppendLine(" WHERE l.AKTYWNY = '1'");
         if (czyDoWydania)
         {
            sbQuery.AppendLine($" AND l.SYMBOL_STATUSU = '{StatusAplikacji.PP_PLP}' ");
         }

         if (idListu > 0)
         {
            sbQuery.AppendLine($" AND fl.ID = {idListu} ");
         }

         //Wybor wg dat
         if (dataOd > System.DateTime.MinValue)
            sbQuery.AppendLine($" AND l.DATA_EKSPORTU >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");

         // The upper bound is the end of dataDo's day, in month/day/year order like the lower
         // bound; GetList passes DateTime.MaxValue, which passes this test and yields '12/31/9999
         // 23:59:59'.
         if (dataDo > System.DateTime.MinValue)
            sbQuery.AppendLine($" AND l.DATA_EKSPORTU <= '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");

         // The GUID is rewritten as 32 upper-case hex digits without hyphens; text that is not a
         // GUID makes Guid.Parse throw a FormatException before any query runs.
         if (!string.IsNullOrWhiteSpace(guidKonta))
            sbQuery.AppendLine($" AND l.GUID_KONTA = '{System.Guid.Parse(guidKonta).ToString("N").ToUpper()}'");

         sbQuery.AppendLine(" ORDER BY 1 desc ");

         DataTable dt = this.HistoriaOgolna.Baza.UruchomQuery(sbQuery.ToString());
         // A null or empty table yields an empty list rather than null, so callers can read Count
         // without a null check.
         if (dt != null && dt.Rows.Count > 0)
         {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
               // LP gets the row's 1-based position in the query order; the row is then converted
               // with the Historia culture and date format before the shared list fields are
               // filled from the same row.
               ListGlsCz listCl = new ListGlsCz { LP = i + 1 };
               listCl.Konwertuj(dt.Rows[i], this.HistoriaOgolna.Kultura, this.HistoriaOgolna.FORMAT_DATY);
               this.HistoriaOgolna.UzupelnijDanezList(listCl, dt.Rows[i]);
               zwroconeListy.Add(listCl);
            }
         }
         else
            zwroconeListy = new List<ListGlsCz>(); // zabezpieczenie przy wyniku null z UruchomQuery


         return zwroconeListy;
      }

      public ListGlsCz GetList(int idListu)
      {
         // MinValue as the start skips the lower date bound, while MaxValue as the end still adds
         // an upper bound.
         var listy = GetListy(idListu, false, true, System.DateTime.MinValue, System.DateTime.MaxValue, string.Empty);
         if (listy.Count == 1)
            return listy[0];
         else if (listy.Count == 0)
            return null;

         // Reached only when two or more rows share the id; the method throws instead of picking
         // one.
         throw new System.Exception("Znaleziono więcej niż 1 obiekt dla danego Id: " + idListu);
      }
   }
}

/*
 * Builds the text of one Firebird INSERT into LIST_STATUS_ZMIANA for a status change. The new row
 * id is drawn from a generator, and dates are formatted by the history object's format and
 * culture. Text fields pass through its Escape with length limits of 20 and 100.
 */
using System;
using System.Text;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.HISTORIA
{
    public class QueryListStatusBuilder
    {
        private IHistoriaOgolna _historia;

        public QueryListStatusBuilder(IHistoriaOgolna historia)
        {
            _historia = historia;
        }

        public string GetInsert(int idListu, RekordStatusu status)
        {
            return GetInsert(idListu, status.SymbolStatusu, status.OpisStatusu, status.DataAktualizacji, status.DataStatusu);
        }

        public string GetInsert(int idListu, string symbol, string opis, DateTime dataAktualizacji, DateTime dataStanu)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"INSERT INTO LIST_STATUS_ZMIANA (ID, ID_LIST, DATA_WYKRYCIA, DATA_STANU, SYMBOL, OPIS)             VALUES ( ");
            sb.AppendLine(@"gen_id(GEN_LIST_STATUS_ZMIANA_ID, 1),");
            sb.AppendLine($"{idListu},");
            // DATA_WYKRYCIA receives the update date and DATA_STANU the status date, in the column
            // order listed above.
            sb.AppendLine("'" + dataAktualizacji.ToString(_historia.FORMAT_DATY, _historia.Kultura) + "',");
            sb.AppendLine("'" + dataStanu.ToString(_historia.FORMAT_DATY, _historia.Kultura) + "',");
            sb.AppendLine("'" + _historia.Escape(symbol,20) + "',");
            sb.AppendLine("'" + _historia.Escape(opis,100) + "' );");
            return sb.ToString();
        }
    }
}

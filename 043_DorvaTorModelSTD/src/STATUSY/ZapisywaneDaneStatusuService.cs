/*
 * Builds the text written for one status from the parts switched on in ZapisywaneDaneStatusu. The
 * parts come in the order date, time, symbol, description, separated by single spaces, followed by
 * the suffix.
 */
namespace DorvaTor.ModelSTD.STATUSY
{
    public class ZapisywaneDaneStatusuService
    {
        public string Przygotuj(ZapisywaneDaneStatusu doZapisu, StatusDoObsluzenia status)
        {
            string wynik = string.Empty;

            // A date equal to DateTime.MinValue counts as unset and is skipped. The time below is
            // still written in that case, as 00:00:00.
            if (doZapisu.Data && status.DataWystapienia > System.DateTime.MinValue)
            {
                wynik += status.DataWystapienia.ToShortDateString();
            }

            if (doZapisu.Godzina)
            {
                wynik += string.IsNullOrEmpty(wynik) ? status.DataWystapienia.ToString("HH:mm:ss") : " " + status.DataWystapienia.ToString("HH:mm:ss");
            }

            if (doZapisu.Symbol)
            {
                // For example, Godzina and Symbol enabled with time 14:05:09, symbol "ABC" and
                // suffix ";" give "14:05:09 ABC;".
                wynik += string.IsNullOrEmpty(wynik) ? status.Symbol : " " + status.Symbol;
            }

            if (doZapisu.Opis)
            {
                wynik += string.IsNullOrEmpty(wynik) ? status.Opis : " " + status.Opis;
            }

            if (!string.IsNullOrEmpty(doZapisu.Sufix))
            {
                wynik +=doZapisu.Sufix;
            }

            return wynik;
        }
    }
}

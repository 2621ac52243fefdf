/*
 * Converts ListStatusZmiana database rows into StatusDoObsluzenia objects, either one at a time or
 * as a list. The list overload calls the single-row overload for each element.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.STATUSY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListStatusZmianaKonwerter
    {
        public static List<StatusDoObsluzenia> Konwertuj(List<ListStatusZmiana> rekordy)
        {
            // A null or empty input gives an empty list rather than null.
            if (rekordy == null || !rekordy.Any())
            {
                return new List<StatusDoObsluzenia>();
            }

            List<StatusDoObsluzenia> zwrot = new List<StatusDoObsluzenia>();
            foreach (ListStatusZmiana rekord in rekordy)
            {
                // Null rows are kept as null entries, which preserves both count and order.
                StatusDoObsluzenia pojedynczy = Konwertuj(rekord);
                zwrot.Add(pojedynczy);
            }

            return zwrot;
        }

        public static StatusDoObsluzenia Konwertuj(ListStatusZmiana rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            // The dates cross names: DataWykrycia fills DataAktualizacji and DataStanu fills
            // DataWystapienia. A missing value on either side becomes DateTime.MinValue.
            return new StatusDoObsluzenia()
            {
                Id = rekord.Id,
                IdListu = rekord.IdList,
                Symbol = rekord.Symbol,
                Opis = rekord.Opis,

                DataAktualizacji = rekord.DataWykrycia ?? System.DateTime.MinValue,
                DataWystapienia = rekord.DataStanu ?? System.DateTime.MinValue,

            };
        }
    }
}

/*
 * Picks the packaging with the largest volume: null for a null or empty list, the lone item for a
 * single entry, otherwise the top of a descending volume sort.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    public class WybierzNajwiekszeOpakowanieService
    {
        public static Opakowanie PoObjetosci(List<Opakowanie> opakowania)
        {
            if (opakowania == null || !opakowania.Any())
            {
                return null;
            }
            if(opakowania.Count == 1)
            {
                return opakowania[0];
            }
            // OrderByDescending is stable, so volumes 6, 24, 24 return the first 24 in input
            // order.
            var największeOpakowanie = opakowania.Select(x => new OpakowanieObjetosc(x)).OrderByDescending(x => x.Objetosc).ToList();            
            return największeOpakowanie[0].Definicja;
        }
    }
}

/*
 * Maps the external sales system name reported by Sello to a Zrodlo value by exact, case-sensitive
 * string comparison.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.KONWERTERY
{
    public static class KonwerterRodzajuZrodla
    {
        public static Zrodlo Go(string nazwaZewnetrznegoSystemuSprzedazySello)
        {
            if (nazwaZewnetrznegoSystemuSprzedazySello == "Subiekt GT")
            {
                return Zrodlo.SubiektGT;
            }

            if (nazwaZewnetrznegoSystemuSprzedazySello == "Subiekt nexo")
            {
                return Zrodlo.SubiektNexo;
            }

            // Any other name, including null or a differently cased match, yields Zrodlo.Sello.
            return Zrodlo.Sello;
        }
    }
}

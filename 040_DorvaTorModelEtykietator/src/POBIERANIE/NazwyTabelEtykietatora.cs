/*
 * Holds the record, parcel and goods table names; GetWszystkie returns all three in that order.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POBIERANIE
{
    public static class NazwyTabelEtykietatora
    {
        public static List<string> GetWszystkie()
        {
            return new List<string>() { Rekordy, Paczki, Towary };
        }
        public static string Rekordy = "REKORDY";
        public static string Paczki = "PACZKI";
        public static string Towary = "TOWARY";
    }
}

/*
 * Returns the fixed list of date kinds a history search can filter by, pairing each
 * RodzajWyszukiwanejDaty value with its display label; every call builds a new list.
 */
using DorvaTor.Model.HISTORIA.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    public static class RodzajeWyszukiwanejDaty
    {
        public static List<RodzajDaty> GetDaty()
        {
            return new List<RodzajDaty> { new RodzajDaty(RodzajWyszukiwanejDaty.Eksportu, "Przygotowania listu"),
                                          new RodzajDaty(RodzajWyszukiwanejDaty.StatusuLogistycznego, "Statusu logistycznego") };
        }
    }
}

using System;
using System.Collections.Generic;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO
{
    /// <summary>
    /// Reads Sello transactions that match the search parameters, from the given date on.
    /// </summary>
    public interface ISelloPobierzTransakcje
    {
        List<TransakcjaSello> PobierzTransakcje(ParametryWyszukiwaniaTransakcji parametry, DateTime dataOd);
    }
}

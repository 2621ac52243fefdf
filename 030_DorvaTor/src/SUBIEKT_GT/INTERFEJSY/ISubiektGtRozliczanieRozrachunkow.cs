/*
 * Declares a connection test and a database-name read, plus lookups of bank accounts, warehouses,
 * and settlement entries filtered by a date range and search parameters.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA;
using DorvaTor.SUBIEKT_GT.MODEL.POBRANIA;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtRozliczanieRozrachunkow
    {
        bool TestujPolaczenie();
        string GetBazaDanych();
        List<RachunekBankowySubiektGt> PobierzRachunkiBankowe();
        List<RozrachunekSubiektGt> PobierzRozrachunki(DateTime dataOd, DateTime dataDo, ParametryWyszukiwaniaRozrachunku parametry);
        List<MagazynSubiektGt> GetMagazyny2();
    }
}

/*
 * Three lookups that return a DataTable: by date range with object id and number, by id and number
 * alone, or by reference number.
 */
using System;
using System.Data;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IEtykietatorView
    {
        DataTable PobierzRekordy(DateTime dataOd, DateTime dataDo, string idObiektu, string numerObiektu);
        DataTable PobierzRekordyPoIdentyfikatorze(string idObiektu, string numerObiketu);
        DataTable PobierzRekordyPoReferencji(string numerReferencyjny);
    }
}

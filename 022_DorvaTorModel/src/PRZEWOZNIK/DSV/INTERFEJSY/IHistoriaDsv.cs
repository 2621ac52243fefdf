/*
 * Declares listing waybills for an account guid between two dates, narrowed by two flags.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY
{
    public interface IHistoriaDsv
    {
        List<WyswietlanyListDsv> GetListyDsv(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta);
    }
}

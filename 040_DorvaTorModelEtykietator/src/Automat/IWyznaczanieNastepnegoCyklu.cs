/*
 * Two queries on a passed DateTime: one returns an int, the other a bool.
 */
using System;

namespace DorvaTor.Model.Etykietator.Automat
{
    public interface IWyznaczanieNastepnegoCyklu
    {

        int WyznaczOczekiwanie(DateTime dataTeraz);

        bool CzyOkresPracujacy(DateTime now);

    }
}

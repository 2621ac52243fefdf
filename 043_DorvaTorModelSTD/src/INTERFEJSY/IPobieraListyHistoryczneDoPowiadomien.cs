/*
 * Returns a RekordHistorii list for a given list of int ids.
 */
using DorvaTor.ModelSTD.HISTORIA;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IPobieraListyHistoryczneDoPowiadomien
    {
        List<RekordHistorii> GetRekordyHistoryczne(List<int> idListow);
    }
}

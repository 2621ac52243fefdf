/*
 * Exposes one read only: a list of WartoscSlownika values.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaSlownikiOdczyt
    {
        List<WartoscSlownika> PobierzWartosciSlownikowe();
    }
}

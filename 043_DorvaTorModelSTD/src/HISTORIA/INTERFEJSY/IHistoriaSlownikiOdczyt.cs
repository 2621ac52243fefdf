/*
 * Read contract with two overloads, with and without a SlownikDefionowany argument, each returning
 * a List of WartoscSlownika.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.ModelSTD.HISTORIA.INTERFEJSY
{
    public interface IHistoriaSlownikiOdczyt
    {
        List<WartoscSlownika> PobierzWartosciSlownikowe();
        List<WartoscSlownika> PobierzWartosciSlownikowe(SlownikDefionowany slownik);
    }
}

/*
 * Declares a single read returning the country list as Kraj objects.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaWartosciSlownikaKrajow
    {
        List<Kraj> PobierzKraje();
    }
}

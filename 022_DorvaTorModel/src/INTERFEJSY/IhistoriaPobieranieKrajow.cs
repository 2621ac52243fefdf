/*
 * Declares reading the country list; same signature as IHistoriaWartosciSlownikaKrajow.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IhistoriaPobieranieKrajow
    {
        List<Kraj> PobierzKraje();
    }
}

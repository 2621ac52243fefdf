/*
 * Contract turning a DaneZrodla source into a list of DaneListu.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.HISTORIA.INTERFEJSY
{
    public interface IPobieranieNadan
    {
        List<DaneListu> PobierzDaneListow(DaneZrodla zrodlo);
    }
}

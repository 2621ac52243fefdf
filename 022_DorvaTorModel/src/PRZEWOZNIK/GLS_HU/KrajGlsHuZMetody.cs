/*
 * Maps each of the three GLS export methods to its GLS HU country and throws for any other export
 * method, so callers must pass only GlsHungary, GlsSlovakia or GlsRomania.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    public static class KrajGlsHuZMetody
    {
        public static KrajGlsHu Wyznacz(MetodaEksportuEnum metoda)
        {
            switch(metoda)
            {
                case MetodaEksportuEnum.GlsHungary: return KrajGlsHu.Wegry;
                case MetodaEksportuEnum.GlsSlovakia: return KrajGlsHu.Slowacja;
                case MetodaEksportuEnum.GlsRomania: return KrajGlsHu.Rumunia;

                default: throw new Exception($"Brak mechanizmu konwersji metody {metoda} na kraj  GLS");
            }
        }


    }
}

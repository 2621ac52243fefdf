/*
 * Declares contractor search that takes its own parameter type and a country dictionary, and
 * returns found contractor records.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.INTERFEJSY
{
    public interface IWyszukiwanieKontrahentaSubiektBexo
    {
        List<WyszukanyKontrahentSubiektNexo> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahentaSubiektNexo parametry, IHistoriaSlownikKrajow kraje);
    }
}

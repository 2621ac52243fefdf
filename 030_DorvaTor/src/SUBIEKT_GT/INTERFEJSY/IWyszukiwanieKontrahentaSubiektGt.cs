/*
 * Declares contractor search by parameters with a country dictionary, returning
 * KontrahentSubiektGT records.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IWyszukiwanieKontrahentaSubiektGt
    {
        List<KontrahentSubiektGT> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahenta parametry, IHistoriaSlownikKrajow kraje);
    }
}

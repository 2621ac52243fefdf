/*
 * Declares one contractor search that takes Sello search parameters and a country dictionary, and
 * returns the matching contractors as a list.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SELLO.INTERFEJSY
{
    /// <summary>
    /// Odpytanie o kontrahentów
    /// </summary>
    public interface IWyszukiwanieKontrahentaSello
    {
        List<WyszukiwanyKontrahentSello> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahentaSello parametry, IHistoriaSlownikKrajow kraje);
    }
}

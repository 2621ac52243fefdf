/*
 * Lookup over Kraj entries that maps ISO 3166 alpha-2 codes to names and back, and returns full,
 * shortened or id-filtered country lists.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IHistoriaSlownikKrajow
    {
        string GetNazwaKraju(string kodIso2Kraju);
        string GetKodIso2(string nazwaKraju);
        List<Kraj> GetKraje();
        List<KrajSkrocony> GetKrajeSkrocone();
        List<Kraj> GetKraje(List<int> idWSlowniku);
    }
}

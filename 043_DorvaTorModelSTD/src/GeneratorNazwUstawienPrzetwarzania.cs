/*
 * Builds a settings file name from the enum names of a source and an export method, joined by
 * underscores and ending in _ustawienia.xml.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD
{
    public class GeneratorNazwUstawienPrzetwarzania
    {
        public static string Get(Zrodlo zrodlo, MetodaEksportuEnum metoda)
        {
            return $"{zrodlo}_{metoda}_ustawienia.xml";
        }
    }
}

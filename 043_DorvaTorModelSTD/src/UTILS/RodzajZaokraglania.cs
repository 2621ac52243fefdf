/*
 * Rounding modes: none, normal, up or down; Brak, value 0, is the default.
 */
namespace DorvaTor.ModelSTD.UTILS
{
    public enum RodzajZaokraglania
    {
        Brak,
        Normalne,
        WGore,
        WDol
    }
}

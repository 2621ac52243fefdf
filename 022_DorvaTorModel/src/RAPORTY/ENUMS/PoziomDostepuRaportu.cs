/*
 * Report access levels 1 to 9, each named with a two-digit suffix; zero unnamed.
 */
namespace DorvaTor.Model.RAPORTY.ENUMS
{
    public enum PoziomDostepuRaportu
    {
        Poziom01 = 1,
        Poziom02 = 2,
        Poziom03 = 3,
        Poziom04 = 4,
        Poziom05 = 5,
        Poziom06 = 6,
        Poziom07 = 7,
        Poziom08 = 8,
        Poziom09 = 9,
    }
}

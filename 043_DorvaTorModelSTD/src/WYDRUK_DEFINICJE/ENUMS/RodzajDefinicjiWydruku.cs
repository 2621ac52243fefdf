/*
 * Print definition kinds 1 to 3; IDefinicjeWydrukowRepository takes them together with Zrodlo to
 * filter definitions.
 */
namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS
{
    public enum RodzajDefinicjiWydruku
    {
        Magazyn = 1,
        Dokument = 2,
        Wydanie = 3
    }
}

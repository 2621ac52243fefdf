/*
 * Object kinds spaced in steps of 100; Nosnik_300 is an alias that carries Nosnik's value.
 */
namespace DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS
{
    public enum TypObiektuEnum
    {
        Brak = 0,

        Opakowanie = 100,
        Ustawienie = 200,
        Nosnik = 300,
        Nosnik_300 = Nosnik
    }
}

/*
 * Same states and numbers as StanRozliczeniaPobrania plus Blad = 4 for a failed settlement, so
 * values 0 to 3 line up between the two enums.
 */
using System.ComponentModel;

namespace DorvaTor.Model.POBRANIA.ENUMS
{
    public enum StanRozliczeniaWplatyPobrania
    {
        [Description("Oczekuje na rozliczenie")]
        Oczekujace = 0,
        [Description("Rozliczenie częściowe")]
        RozliczonoCzesciowo = 1,
        [Description("Rozliczono")]
        Rozliczono = 2,
        [Description("Rozliczono z nadwyzką")]
        RozliczonoNadmiarowo = 3,
        [Description("Błąd rozliczenia")]
        Blad = 4
    }
}

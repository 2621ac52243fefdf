/*
 * Settlement state from awaiting through partial and full to overpaid; Oczekujace = 0 is the
 * default and Description carries display text.
 */
using System.ComponentModel;

namespace DorvaTor.Model.POBRANIA.ENUMS
{
    public enum StanRozliczeniaPobrania
    {
        [Description("Oczekuje na rozliczenie")]
        Oczekujace = 0,
        [Description("Rozliczenie częściowe")]
        RozliczonoCzesciowo = 1,
        [Description("Rozliczono")]
        Rozliczono = 2,
        [Description("Rozliczono z nadwyzką")]
        RozliczonoNadmiarowo = 3,
    }
}

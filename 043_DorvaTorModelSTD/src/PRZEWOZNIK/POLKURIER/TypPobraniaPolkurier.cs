/*
 * Four options numbered 0 to 3; S, at 0, is the default, and each Description states its kind or
 * day count.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public enum TypPobraniaPolkurier
    {
        [Description("Pobranie standardowe")]
        S,
        [Description("Pobranie 1 dniowe")]
        OneD,
        [Description("Pobranie 4 dniowe")]
        FourthD,
        [Description("Pobranie 16 dniowe")]
        SixteenD
    }
}

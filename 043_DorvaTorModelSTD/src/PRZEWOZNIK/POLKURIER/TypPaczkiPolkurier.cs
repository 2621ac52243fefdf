/*
 * Package types with short code names numbered 0 to 4 and Polish Description names; ST, at 0, is
 * the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public enum TypPaczkiPolkurier
    {
        [Description("Standardowa")]
        ST,
        [Description("Niestandardowa")]
        NST,
        [Description("Pół paleta")]
        PPAL,
        [Description("Paleta przemysłowa")]
        PAL,
        [Description("Dłużyca")]
        DLU

    }
}

/*
 * Selects one FIX service variant for a Raben shipment; each Description holds the label text, and
 * Brak, member 0, is the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum UslugaFixRaben
    {
        [Description("Brak")]
        Brak,
        [Description("FIX")]
        Fix,
        [Description("FIX08")]
        Fix08,
        [Description("FIX10")]
        Fix10,
        [Description("FIX12")]
        Fix12
    }
}

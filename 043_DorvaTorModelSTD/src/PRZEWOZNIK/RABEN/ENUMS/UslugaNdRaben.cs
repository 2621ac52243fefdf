/*
 * Selects one ND service variant for a Raben shipment, with the Description carrying its label
 * text; Brak is member 0 and so the default for an unset field.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    /// <summary>
    /// Usługi ND
    /// </summary>
    public enum UslugaNdRaben
    {
        [Description("Brak")]
        Brak,
        [Description("ND08")]
        Nd08,
        [Description("ND10")]
        Nd10,
        [Description("ND12")]
        Nd12,
        [Description("ND16")]
        Nd16
    }
}

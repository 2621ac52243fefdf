/*
 * Selects one HMD delivery time window for a Raben shipment; each Description gives its hour
 * range, and Brak, value 0, is the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum UslugaHmdRaben
    {
        [Description("Brak")]
        Brak,
        [Description("HMD 08:00-21:00")]
        Hmd0821,
        [Description("HMD 08:00-13:00")]
        Hmd0813,
        [Description("HMD 13:00-16:00")]
        Hmd1316,
        [Description("HMD 16:00-21:00")]
        Hmd1621
    }
}

/*
 * Two transport temperatures; Description gives each range, and Ciepla, at 0, is the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum TemperaturaPharmalink
    {
        [Description("Ciepła (+15 - +25)")]
        Ciepla,
        [Description("Zimna (+2 - +8)")]
        Zimna
    }
}

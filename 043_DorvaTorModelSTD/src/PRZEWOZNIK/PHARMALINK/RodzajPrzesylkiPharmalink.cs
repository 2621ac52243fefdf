/*
 * Three shipment kinds, 0 to 2, whose Description texts end with a short code in brackets.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum RodzajPrzesylkiPharmalink
    {
        [Description("Leki (HF)")]
        Leki,
        [Description("Weterynaria (WET)")]
        Weterynaria,
        [Description("Inne przesyłki (NK)")]
        Inne
    }
}

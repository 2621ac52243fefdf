/*
 * Shipment types 0 to 3; BrakOkreslenia, at 0, is the default, shown as its Description text.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum TypPrzesylkiPharmalink
    {
        [Description("Brak wskazania")]
        BrakOkreslenia,
        [Description("CITO")]
        Cito,
        [Description("Międzynarodowy")]
        Miedzynarodowy,
        [Description("DEDYK")]
        Dedyk
    }
}

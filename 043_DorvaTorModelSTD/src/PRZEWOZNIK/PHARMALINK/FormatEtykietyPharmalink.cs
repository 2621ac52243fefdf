/*
 * Print formats for Pharmalink documents, each with a Description naming its page or
 * thermal-printer size; values are implicit 0 to 6, with ListA4 as the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum FormatEtykietyPharmalink
    {
        [Description("cały list A4")]
        ListA4,
        [Description("nagłówek A4")]
        NaglowekA4,
        [Description("etykiety A4")]
        EtykietyA4,
        /// <summary>
        /// Only this member uses the 100 x 80 size.
        /// </summary>
        [Description("etykiety - format dla drukarek termicznych 100 x 80")]
        Etykiety100X80,
        [Description("nagłówek + etykiety - format dla drukarek termicznych 100 x 150")]
        NaglowekEtykiety150X100,
        [Description("nagłówek - format dla drukarek termicznych 100 x 150")]
        Naglowek100X150,
        [Description("etykiety - format dla drukarek termicznych 100 x 150")]
        Etykiety100X150
    }
}

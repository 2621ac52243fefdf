/*
 * Label sizes 0 to 2, each with a Description text pairing the label size with the sheet size; A6,
 * at 0, is the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS
{
    //https://docs.packeta.com/docs/docs/shipments/labelPrint
    //https://docs.packeta.com/docs/docs/shipments/carrierLabel
    public enum FormatEtykietyPacketa
    {
        [Description("A6 on A6")]
        A6 = 0,
        [Description("A7 on A7")]
        A7 = 1,
        [Description("A8 on A8")]
        A8 = 2
    }
}

/*
 * Courier services the converter can choose from. Each member carries a Description text, and
 * GetPrzewoznik passes the chosen member through GetOpis to fill CourierServiceId.
 */
using System.ComponentModel;

namespace DorvaTor.External.PostInt.MODEL.ENUMS
{
    public enum CurierId
    {
        [Description("000000000")]
        Automatic,
        [Description("000000001")]
        NovaPoshta,
        [Description("000000004")]
        Ukrposhta,
        [Description("000000005")]
        InPost,
        [Description("000000006")]
        JustIn,
        [Description("000000007")]
        SAT
    }
}

/*
 * Delivery restriction options numbered 0 to 5 with Brak = 0 as default; Description supplies
 * short display labels such as Na 09:30 and Next day.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS
{
    public enum ZastrzDoreczeniaDpdEnum
    {
        [Description("Brak")]
        Brak = 0,
        [Description("Na 09:30")]
        Na930 = 1,
        [Description("Na 12:00")]
        Na1200 = 2,
        [Description("Na godzinę")]
        NaGodzine = 3,
        [Description("Międzynarod.")]
        International = 4,
        [Description("Next day")]
        NextDay = 5
    }
}

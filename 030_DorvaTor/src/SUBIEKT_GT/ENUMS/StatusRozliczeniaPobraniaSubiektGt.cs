/*
 * Cash-on-delivery settlement state: settled, to be settled, or discrepancy, each with a Polish
 * Description label readable via System.ComponentModel.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum StatusRozliczeniaPobraniaSubiektGt
    {
        [Description("Rozliczono")]
        Rozliczone = 0,
        [Description("Do rozliczenia")]
        DoRozliczenia = 1,
        [Description("Rozbieżność")]
        Rozbieznosc = 2,
    }
}

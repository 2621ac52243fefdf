/*
 * Delivery-time options, each carrying display text in a Description attribute; BezWyznaczenia is
 * first and therefore zero.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum RodzajDoreczeniaPostInt
    {
        [Description("Bez wyznaczania")]
        BezWyznaczenia,
        [Description("W ciągu dnia")]
        WDzien,
        [Description("Wieczorem")]
        Wieczorem
    }
}

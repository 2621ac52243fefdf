/*
 * Delivery-by-hour options with display text in Description attributes; Brak is 0, the default,
 * and each later member is one more, so Do09 is 1.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    public enum DoreczenieNaGodzineShpiX
    {
        [Description("Brak")] Brak,
        [Description("Do 9")] Do09,
        [Description("Do 10")] Do10,
        [Description("Do 11")] Do11,
        [Description("Do 12")] Do12,
        [Description("Do 13")] Do13,
        [Description("Do 14")] Do14,
        [Description("Do 15")] Do15,
        [Description("Do 16")] Do16,
        [Description("Do 17")] Do17
    }
}

/*
 * Delivery-time preference; the converter sends the GetOpis text of the chosen member, not its
 * number.
 */
namespace DorvaTor.External.PostInt.MODEL.ENUMS
{
    public enum EveningDelivery
    {
        WithoutPreference = 0,
        DailyDelivery,
        EveningDelivery
    }
}

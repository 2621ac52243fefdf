/*
 * Party roles on a shipment, booking party through pickup, numbered 1 to 8.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum TypPodmiotuDsvEnum
    {
        BOOKING_PARTY = 1,
        SENDER = 2,
        RECEIVER = 3,
        FREIGHT_PAYER = 4,
        CARRIER = 5,
        DELIVERY = 6,
        NOTIFY = 7,
        PICKUP = 8
    }
}

/*
 * Shipment tracking states for Czech Logistic, declared in order from pending to delivered.
 */
namespace DorvaTor.External.CzechLogistic.MODEL.ENUMS
{
    public enum TrackingStatusEnum
    {
        pending,
        scanned,
        sent,
        transport,
        point,
        delivery,
        unclaimed,
        back,
        notAccepted,
        delivered
    }
}

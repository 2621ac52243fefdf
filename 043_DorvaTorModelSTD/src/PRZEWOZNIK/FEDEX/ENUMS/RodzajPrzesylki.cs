/*
 * Shipment kinds numbered 1 and 2; a zero default matches neither.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPrzesylki
    {
        Krajowa = 1,
        Lokalna = 2
    }
}

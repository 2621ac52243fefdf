/*
 * FedEx shipment kinds Krajowa = 1 and Lokalna = 2; the value 0 matches neither.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPrzesylki 
    {
        Krajowa = 1, Lokalna = 2
    }
}

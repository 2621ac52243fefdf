
/*
 * Declares ListUpsDoShipmentRequest, which has only an empty parameterless constructor.
 */
namespace DorvaTor.View.PRZEWOZNIK.UPS.KONWERTERY
{
    public class ListUpsDoShipmentRequest
    {
        public ListUpsDoShipmentRequest()
        {
            
        }
    }
}

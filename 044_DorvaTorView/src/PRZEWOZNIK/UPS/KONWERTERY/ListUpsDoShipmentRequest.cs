using DorvaTor.Model.LISTY;
using DorvaTor.Model.PRZEWOZNIK.UPS.WSDL.USLUGA_WYSZUKIWANIA_PLACOWEK.WORKING;

namespace DorvaTor.View.PRZEWOZNIK.UPS.KONWERTERY
{
    /// <summary>
    /// Has no members; the constructor does nothing.
    /// </summary>
    public class ListUpsDoShipmentRequest
    {
        public ListUpsDoShipmentRequest()
        {
            
        }
    }
}

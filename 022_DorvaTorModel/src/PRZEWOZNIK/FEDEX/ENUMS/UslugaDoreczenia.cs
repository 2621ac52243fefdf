/*
 * Delivery service options numbered 0 to 3, with Brak last at 3 rather than at 0.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum UslugaDoreczenia 
    {
        DoRakWlasnych= 0, DoOsobyPrywatnej = 1, DoSieciHandlowej  = 2, Brak = 3,
    }
}

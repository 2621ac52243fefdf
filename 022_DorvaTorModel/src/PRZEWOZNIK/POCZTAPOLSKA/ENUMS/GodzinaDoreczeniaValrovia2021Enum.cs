/*
 * Delivery time options 0 to 4; Brak is 0, the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum GodzinaDoreczeniaValrovia2021Enum
    {
        Brak,
        Do8,
        Do9,
        Do12,
        Po17
    }
}

/*
 * Pallet kind: EUR is 0, the default, POLPALETA is 1 and INNA is 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum RodzajPaletyType
    {
        EUR = 0,
        POLPALETA,
        INNA
    }
}

/*
 * Payout method: PRZEKAZ is 0, the default, and RACHUNEK_BANKOWY is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum SposobPobraniaType
    {
        PRZEKAZ = 0,
        RACHUNEK_BANKOWY
    }
}

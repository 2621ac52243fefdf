/*
 * Confirmation channel: Brak is 0, the default, then TELEFON to EMAIL run 1 to 4.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum SposobDoreczeniaPotwierdzeniaType
    {
        Brak,
        TELEFON,
        TELEFAX,
        SMS,
        EMAIL
    }
}

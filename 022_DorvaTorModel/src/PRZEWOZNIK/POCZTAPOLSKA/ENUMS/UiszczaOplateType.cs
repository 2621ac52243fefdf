/*
 * Fee payer: Brak is 0, the default, NADAWCA is 1 and ADRESAT is 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum UiszczaOplateType
    {
        Brak,
        NADAWCA,
        ADRESAT
    }
}

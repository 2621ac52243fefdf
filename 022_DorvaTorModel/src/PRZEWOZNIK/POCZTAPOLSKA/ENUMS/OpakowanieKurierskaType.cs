/*
 * Packaging choice: Brak is 0, the default, and FIRMOWA_DO_1KG is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum OpakowanieKurierskaType
    {
        Brak = 0,
        FIRMOWA_DO_1KG
    }
}

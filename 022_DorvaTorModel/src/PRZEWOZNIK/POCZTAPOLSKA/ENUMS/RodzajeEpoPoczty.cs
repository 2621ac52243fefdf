/*
 * Brak is 0, the default, Uproszczone is 1 and Rozszerzone is 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum RodzajeEpoPoczty
    {
        Brak = 0,
        Uproszczone,
        Rozszerzone
    }
}

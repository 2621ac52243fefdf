/*
 * Brak is 0, GABARYT_A is 1 and GABARYT_B is 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum GabarytType
    {
        Brak = 0,
        GABARYT_A,
        GABARYT_B
    }
}

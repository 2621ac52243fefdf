/*
 * Sizes S, M, L and B4 are valued 1 to 4; Brak is 0.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum FormatType
    {
        Brak = 0,
        S = 1,
        M = 2,
        L = 3,
        B4 = 4
    }
}

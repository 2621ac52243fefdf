/*
 * EKONOMICZNA is 0 and the default; PRIORYTETOWA is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum KategoriaType
    {
        EKONOMICZNA = 0,
        PRIORYTETOWA
    }
}

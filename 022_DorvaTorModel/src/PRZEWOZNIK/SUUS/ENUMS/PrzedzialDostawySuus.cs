/*
 * Delivery window codes; Brak, declared first, is the zero value.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum PrzedzialDostawySuus
    {
        Brak,
        NGD01,
        NGD02,
        NGD03
    }
}

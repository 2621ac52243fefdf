/*
 * Order types: none, business-to-consumer or business-to-business; Brak is zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum TypZleceniaSuus
    {
        Brak,
        B2C,
        B2B
    }
}

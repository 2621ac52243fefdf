/*
 * Return kinds for PostInt shipments; Brak is declared first and is the zero default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum TypZwrotuPostInt
    {
        Brak,
        ReImport,
        Wewnetrzny

    }
}

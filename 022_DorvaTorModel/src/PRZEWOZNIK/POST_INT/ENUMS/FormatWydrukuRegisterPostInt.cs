/*
 * Names the two print formats offered for a PostInt register.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum FormatWydrukuRegisterPostInt
    {
        CN37,
        CN38
    }
}

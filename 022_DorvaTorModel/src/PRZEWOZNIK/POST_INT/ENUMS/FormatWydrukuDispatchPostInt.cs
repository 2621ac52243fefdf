/*
 * Names the two print formats offered for a PostInt dispatch.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum FormatWydrukuDispatchPostInt
    {
        CP86,
        CN16
    }
}

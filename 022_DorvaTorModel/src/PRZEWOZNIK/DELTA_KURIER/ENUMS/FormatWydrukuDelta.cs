/*
 * Print format, Etykieta = 0 is the default and List = 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum FormatWydrukuDelta
    {
        Etykieta = 0, 
        List = 1
    }
}

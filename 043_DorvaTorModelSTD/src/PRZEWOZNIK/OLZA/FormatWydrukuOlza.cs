/*
 * Print sizes; A6 is 0 and the default, A4 is 1.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    public enum FormatWydrukuOlza
    {
        A6,
        A4
    }
}

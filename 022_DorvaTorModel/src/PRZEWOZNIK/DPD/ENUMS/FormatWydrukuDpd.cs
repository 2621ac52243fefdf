/*
 * Print format, Etykieta = 0 by default, A4, or ZPL printer language.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS
{
    public enum FormatWydrukuDpd
    {
        Etykieta = 0,
        A4 = 1, 
        Zpl = 2
    }
}

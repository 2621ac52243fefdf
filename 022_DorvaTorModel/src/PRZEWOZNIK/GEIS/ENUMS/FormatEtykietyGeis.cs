/*
 * GEIS label formats with explicit codes Pdf = 1 and Pdf10x15 = 5; other numbers are undefined.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GEIS.ENUMS
{
    public enum FormatEtykietyGeis
    {
        Pdf = 1,
        Pdf10x15 = 5,
    }
}

/*
 * Label formats with explicit values 1 and 5; zero matches neither.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS
{
    public enum FormatEtykietyGeis
    {
        Pdf =1,
        Pdf10x15 = 5
    }
}

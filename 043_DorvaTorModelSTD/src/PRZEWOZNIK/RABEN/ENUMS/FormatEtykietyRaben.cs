/*
 * Lists the three print formats a Raben label request can choose between.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum FormatEtykietyRaben
    {
        Etykieta,
        List1,
        List4
    }
}

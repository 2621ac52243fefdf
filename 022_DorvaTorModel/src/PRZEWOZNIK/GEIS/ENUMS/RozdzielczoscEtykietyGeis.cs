/*
 * Label resolution whose numeric values are 200 and 300, matching the member names.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GEIS.ENUMS
{
    public enum RozdzielczoscEtykietyGeis
    {
        Dpi200 = 200,
        Dpi300 = 300
    }
}

/*
 * Resolutions whose numeric values equal their dpi, 200 or 300.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS
{
    public enum RozdzielczoscEtykietyGeis
    {
        Dpi200 = 200,
        Dpi300 = 300
    }
}

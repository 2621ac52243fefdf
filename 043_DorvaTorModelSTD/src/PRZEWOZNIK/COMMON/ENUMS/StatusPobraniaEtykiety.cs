/*
 * Label download outcome; Blad is 0, so an unset value reads as failure.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS
{
    public enum StatusPobraniaEtykiety
    {
        Blad = 0,
        Pobrano
    }
}

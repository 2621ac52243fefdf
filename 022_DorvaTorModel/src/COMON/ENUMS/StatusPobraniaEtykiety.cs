/*
 * Two-state result of fetching a label: Blad is 0 and Pobrano is 1.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum StatusPobraniaEtykiety
    {
        Blad, Pobrano
    }
}

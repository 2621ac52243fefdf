/*
 * Two outcomes; Blad is 0, so an unset value reads as Blad.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum StanPobraniaStatusuEnum
    {
        Blad = 0,
        Sukces = 1,
    }
}

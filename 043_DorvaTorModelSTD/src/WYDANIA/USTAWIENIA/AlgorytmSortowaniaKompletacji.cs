/*
 * Picking sort order; PoPierwszymMiejscuRosnaco is 0 and is therefore the default for an unset
 * value.
 */
namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    public enum AlgorytmSortowaniaKompletacji
    {
        PoPierwszymMiejscuRosnaco = 0,
        WKolejnosciStrefRosnaco = 1
    }
}

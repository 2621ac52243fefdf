/*
 * Action taken after a warehouse status: category change, print, or flag change, with the values
 * 1, 3 and 5.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum TypAkcjiSubiektGtPoStatusieMagazynowym
    {
        ZmianaKategoriiDokumentu = 1,
        WydrukDokumentu = 3,
        ZmianaFlagiDokumentu = 5,
    }
}

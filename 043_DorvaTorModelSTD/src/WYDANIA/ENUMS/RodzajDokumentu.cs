/*
 * Two document kinds, 0 and 1, which the storage and source interfaces take to choose which
 * documents they handle.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajDokumentu
    {
        Wydanie = 0,
        Przyjecie = 1,
    }
}

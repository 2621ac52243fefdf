/*
 * Return document types; Brak comes first, so it is zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum TypDokumentuZwrotnegoSuus
    {
        Brak,
        FK,
        WZ,
        ZLEC,
        SPEC
    }
}

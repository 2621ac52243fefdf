/*
 * Chooses the code a scan is matched by; the values skip 1, so casting 1 gives a value no member
 * names.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum PoleKoduSkanowaniaSubiektGt
    {
        Ean = 0,
        SymbolLubEan = 2,
    }
}

/*
 * Fiscal registration status: none (0), once (1), several times (2), or 128 for a registration
 * error.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum StatusFiskalizacjiDokumentuSubiektGt
    {
        NieZarejestrowany = 0,
        Jednokrotnie = 1,
        Wielokrotnie = 2,
        BladRejestracji = 128,
    }
}

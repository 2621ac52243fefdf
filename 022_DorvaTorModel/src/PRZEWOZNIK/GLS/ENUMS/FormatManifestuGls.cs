/*
 * Manifest layout choices; with_barcodes is 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS
{
    public enum FormatManifestuGls
    {
        with_barcodes,
        condensed,
        condensed_description_of_pickup
    }
}

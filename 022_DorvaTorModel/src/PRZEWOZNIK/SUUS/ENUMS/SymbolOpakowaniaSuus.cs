/*
 * Packaging symbols in alphabetical order; BEL is the zero value.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum SymbolOpakowaniaSuus
    {
        BEL,
        COL,
        EUR,
        HB,
        PAL,
        SKR,
        WIA,
        WOR
    }
}

/*
 * Which document date applies: created, modified, issued or sale, numbered 0–3.
 */
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.ENUMS
{
    public enum RodzajDatySubiektNexo
    {
        Utworzenia = 0,
        Modyfikacji = 1,
        Wydania = 2,
        Sprzedazy = 3,
    }
}

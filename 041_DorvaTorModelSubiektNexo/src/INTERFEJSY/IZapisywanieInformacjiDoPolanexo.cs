/*
 * Writes a value into a field for one document, identified by id and SymbolDokumentu, and returns
 * an int; the overloads differ by field type, value type and the nadpiszJezeliTekstowe flag.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    public interface IZapisywanieInformacjiDoPolanexo
    {
        /// <summary>
        /// dokumentId is long, so an int Id from DaneDokumentuNexo widens implicitly.
        /// </summary>
        int ZapiszOgolnyWPoluWlasnym(PoleWlasneSubiektNexo pole, long dokumentId, SymbolDokumentu symbolDokumentu, string wartoscDoZapisania);
        int ZapiszOgolnyWPoluWlasnym2(PoleWlasne2Nexo pole, long dokumentId, SymbolDokumentu symbolDokumentu, object wartoscDoZapisania);
        int ZapiszOgolnyWPoluWlasnym2(PoleWlasne2Nexo pole, long dokumentId, SymbolDokumentu symbolDokumentu, object wartoscDoZapisania, bool nadpiszJezeliTekstowe);
    }
}

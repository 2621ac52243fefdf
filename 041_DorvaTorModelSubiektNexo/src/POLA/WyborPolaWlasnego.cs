/*
 * Selects the custom-field settings that belong to a given document kind. It does this through two
 * parallel selectors: one for the older table enum and one for the v2 table enum. Each GetTabela
 * groups symbols the same way (FS/FL/PA/PI to DS, ZK, WZ/WV to WZ, RW) and throws
 * NotImplementedException for any other symbol. The two list filters call it first, so an
 * unsupported symbol throws before the settings are examined. The older selector matches
 * NazwaTabeli by equality with the enum value, while the v2 selector matches when NazwaTabeli
 * contains the enum name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    public class WyborPolaWlasnego
    {
        public static PoleWlasneSubiektNexo PierwszeDlaDokumentu(List<PoleWlasneSubiektNexo> ustawienia, SymbolDokumentu symbol)
        {
            var tabela = GetTabela(symbol);
            // Returns null when no setting belongs to the document's table.
            return ustawienia.FirstOrDefault(x => x.NazwaTabeli == tabela);
        }

        public static List<PoleWlasneSubiektNexo> WszystkieDlaDokumentu(List<PoleWlasneSubiektNexo> ustawienia, SymbolDokumentu symbol)
        {
            var tabela = GetTabela(symbol);
            // Keeps every matching setting in list order; an empty result is possible.
            var odczytane = ustawienia.Where(x => x.NazwaTabeli == tabela);
            return odczytane.ToList();
        }

        public static TabelaPolWlasnychSubiektNexo GetTabela(SymbolDokumentu symbol)
        {
            if (symbol == SymbolDokumentu.FS || symbol == SymbolDokumentu.FL || symbol == SymbolDokumentu.PA || symbol == SymbolDokumentu.PI)
            {
                return TabelaPolWlasnychSubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv;
            }
            else if (symbol == SymbolDokumentu.ZK)
            {
                return TabelaPolWlasnychSubiektNexo.Dokumenty_PolaWlasneDokumentZK_Adv;
            }
            else if (symbol == SymbolDokumentu.WZ || symbol == SymbolDokumentu.WV)
            {
                return TabelaPolWlasnychSubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv;
            }
            else if (symbol == SymbolDokumentu.RW)
            {
                return TabelaPolWlasnychSubiektNexo.Dokumenty_PolaWlasneDokumentRW_Adv;
            }

            // Adding a document kind requires a branch here; otherwise callers of both filters get
            // this exception.
            throw new NotImplementedException($"Brak sposobu wyznaczenia tabeli dla typu dokumentu: {symbol}");
        }
    }

    public class WyborPolaWlasnego2
    {
        public static PoleWlasne2Nexo PierwszeDlaDokumentu(List<PoleWlasne2Nexo> ustawienia, SymbolDokumentu symbol)
        {
            var tabela = GetTabela(symbol);
            // Uses a substring test instead of equality, so a name carrying a prefix such as
            // "ModelDanychContainer." still matches. A null NazwaTabeli in any setting reached
            // before a match would throw here.
            return ustawienia.FirstOrDefault(x => x.NazwaTabeli.Contains(tabela.ToString()));
        }

        public static List<PoleWlasne2Nexo> WszystkieDlaDokumentu(List<PoleWlasne2Nexo> ustawienia, SymbolDokumentu symbol)
        {
            var tabela = GetTabela(symbol);
            // Every setting is tested, so a null NazwaTabeli anywhere in the list throws once
            // ToList runs.
            var odczytane = ustawienia.Where(x => x.NazwaTabeli.Contains(tabela.ToString()));
            return odczytane.ToList();
        }

        /// <summary>
        /// Must stay in step with the map in TabeleZPolamiWlasnymiDokumentow; that map returns a
        /// default for an unmapped symbol, whereas this method throws.
        /// </summary>
        public static TabelaPolWlasnych2SubiektNexo GetTabela(SymbolDokumentu symbol)
        {
            if (symbol == SymbolDokumentu.FS || symbol == SymbolDokumentu.FL || symbol == SymbolDokumentu.PA || symbol == SymbolDokumentu.PI)
            {
                return TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv2;
            }
            else if (symbol == SymbolDokumentu.ZK)
            {
                return TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentZK_Adv2;
            }
            else if (symbol == SymbolDokumentu.WZ || symbol == SymbolDokumentu.WV)
            {
                return TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv2;
            }
            else if (symbol == SymbolDokumentu.RW)
            {
                return TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentRW_Adv2;
            }

            throw new NotImplementedException($"Brak sposobu wyznaczenia tabeli pól własnych zaawansowanych v2 dla typu dokumentu: {symbol}");
        }
    }
}

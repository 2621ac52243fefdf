/*
 * Maps document symbols (FS, FL, PA, PI, ZK, WZ, WV, RW) to the v2 tables that hold their custom
 * fields, and answers lookups in both directions. The constructor builds the map once, and every
 * query reads it. Table names coming from the database are turned into the enum either by matching
 * the enum name as a substring (GetSymbole) or by stripping the "ModelDanychContainer." prefix and
 * parsing (GetPoNazwieZBazy). CzyObslugiwana chains the parse and a membership check, so an
 * unknown name falls back to the enum default and then to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    public class TabeleZPolamiWlasnymiDokumentow
    {
        public TabeleZPolamiWlasnymiDokumentow()
        {
            // The map is built here once, and every lookup method reads it, so the map must exist
            // before any of them are called.
            this.Mmapowania = this.GetMapowania();
        }

        /// <summary>
        /// Several symbols share one table: FS, FL, PA and PI all map to the DS table, and WZ and
        /// WV both map to the WZ table. A reverse lookup can therefore return more than one symbol.
        /// </summary>
        private Dictionary<SymbolDokumentu, TabelaPolWlasnych2SubiektNexo> GetMapowania()
        {
            return new Dictionary<SymbolDokumentu, TabelaPolWlasnych2SubiektNexo>
            {
                {SymbolDokumentu.FS , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv2 },
                {SymbolDokumentu.FL , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv2 },
                {SymbolDokumentu.PA , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv2 },
                {SymbolDokumentu.PI , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentDS_Adv2 },
                {SymbolDokumentu.ZK , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentZK_Adv2 },
                {SymbolDokumentu.WZ , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv2 },
                {SymbolDokumentu.WV , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentWZ_Adv2 },
                {SymbolDokumentu.RW , TabelaPolWlasnych2SubiektNexo.Dokumenty_PolaWlasneDokumentRW_Adv2 },
            };
        }

        private Dictionary<SymbolDokumentu, TabelaPolWlasnych2SubiektNexo> Mmapowania { get; set; }

        public List<SymbolDokumentu> GetSymbole(string nazwaTabeli)
        {
            // A null or blank name returns an empty list instead of throwing inside Contains.
            if (string.IsNullOrWhiteSpace(nazwaTabeli))
            {
                return new List<SymbolDokumentu>();
            }

            // Matches by substring, so a prefixed name also works. For example,
            // "ModelDanychContainer.Dokumenty_PolaWlasneDokumentDS_Adv2" gives FS, FL, PA and PI,
            // in the map's insertion order.
            return this.Mmapowania.Where(pair => nazwaTabeli.Contains(pair.Value.ToString())).Select(pair => pair.Key).ToList();
        }

        public List<string> GetSymboleString(string nazwaTabeli)
        {
            return this.GetSymbole(nazwaTabeli).Select(x => x.ToString()).ToList();
        }

        /// <summary>
        /// Symbols are compared by their enum names with List.Contains, which is case-sensitive.
        /// Distinct collapses shared tables, so ["FS","PA","ZK"] gives the DS and ZK tables once
        /// each.
        /// </summary>
        public List<TabelaPolWlasnych2SubiektNexo> GetNazwyTabeli(List<string> symbole)
        {
            return
                this.Mmapowania.Where(pair => symbole.Contains(pair.Key.ToString())).Select(x => x.Value)
                    .Distinct()
                    .ToList();
        }

        public TabelaPolWlasnych2SubiektNexo GetNazwaTabeli(SymbolDokumentu symbol)
        {
            // Dictionary keys are unique, so the count is 0 or 1, and an unmapped symbol falls
            // through to the enum default.
            var tabele = this.Mmapowania.Where(pair => pair.Key == symbol).ToList();
            if (tabele.Count == 1)
            {
                return tabele[0].Value;
            }
            return default(TabelaPolWlasnych2SubiektNexo);
        }

        public TabelaPolWlasnych2SubiektNexo GetPoNazwieZBazy(string nazwaZDefinicjiPola)
        {
            if (string.IsNullOrWhiteSpace(nazwaZDefinicjiPola))
            {
                return default(TabelaPolWlasnych2SubiektNexo);
            }

            TabelaPolWlasnych2SubiektNexo enumWynik = default(TabelaPolWlasnych2SubiektNexo);

            // The prefix is stripped before parsing.
            // "ModelDanychContainer.Dokumenty_PolaWlasneDokumentZK_Adv2" becomes the ZK v2 value,
            // and any name that fails to parse returns the default.
            if (Enum.TryParse(nazwaZDefinicjiPola.Replace("ModelDanychContainer.", ""), out enumWynik))
            {
                return enumWynik;
            }
            return default(TabelaPolWlasnych2SubiektNexo);
        }

        /// <summary>
        /// True for a table mapped to a document symbol; the default (no table) gives false.
        /// </summary>
        public bool CzyTabelaDokumentu(TabelaPolWlasnych2SubiektNexo tabela)
        {
            return this.Mmapowania.ContainsValue(tabela);
        }

        /// <summary>
        /// True when the table named as the database names it holds the custom fields of a mapped
        /// document kind.
        /// </summary>
        public bool CzyObslugiwana(string nazwaTabeliZBazy)
        {
            return CzyTabelaDokumentu(GetPoNazwieZBazy(nazwaTabeliZBazy));
        }

        /// <summary>
        /// The kind of object whose fields the table holds, as its display name.
        /// </summary>
        public string GetTypObiektu(TabelaPolWlasnych2SubiektNexo tabela)
        {
            return tabela.GetOpisAlboWartosc();
        }
    }
}

/*
 * Describes a Subiekt nexo document with fixed sample values for the description summary. The
 * constructor sets the WZ symbol, puts each number property's own name into it as text, and
 * creates an empty second custom-field set.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class DaneDoPodsumowaniaOpisuNexo : IDaneDoOpisuNexo, IZrodloAtrybutu
    {
        public DaneDoPodsumowaniaOpisuNexo()
        {
            // Each number property holds its own name as text, so NumerWewnetrznyPelny reads
            // "NumerWewnetrznyPelny".
            NumerWewnetrznyPelny = "NumerWewnetrznyPelny";
            NumerZewnetrzny = "NumerZewnetrzny";
            PolaWlasne2 = new PolaWlasne2Nexo();
            Symbol = SymbolDokumentu.WZ;
        }
        public SymbolDokumentu Symbol { get; set; }
        public string NumerWewnetrznyPelny { get; set; }
        public string NumerZewnetrzny { get; set; }

        /// <summary>
        /// The constructor does not set this, so it is null until SetPola assigns it.
        /// </summary>
        public PolaWlasneSubiektNexo PolaWlasne { get; set; }
        public PolaWlasne2Nexo PolaWlasne2 { get; set; }

        public void SetPola(List<PoleWlasneSubiektNexo> pola)
        {
            if(pola == null || !pola.Any())
            {
                PolaWlasne = new PolaWlasneSubiektNexo();
                return;
            }
        }

        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
             return null;
        }

    }
}

/*
 * Holds the data describing a Subiekt nexo document, with symbol ZO and empty second custom fields
 * by default. PolaWlasne is set only through SetPola.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class DaneDoOpisuNexo : DO_LISTU.INTERFEJSY.IDaneDoOpisuNexo
    {
        public DaneDoOpisuNexo()
        {
            // The numbers start as literal copies of their property names until a caller
            // overwrites them.
            NumerWewnetrznyPelny = "NumerWewnetrznyPelny";
            NumerZewnetrzny = "NumerZewnetrzny";
            PolaWlasne2 = new Model.SubiektNexo.POLA.PolaWlasne2Nexo();
            Symbol = Model.SubiektNexo.ENUMS.SymbolDokumentu.ZO;
        }

        public Model.SubiektNexo.ENUMS.SymbolDokumentu Symbol { get; set; }
        public string NumerWewnetrznyPelny { get; set; }
        public string NumerZewnetrzny { get; set; }

        public Model.SubiektNexo.POLA.PolaWlasne2Nexo PolaWlasne2 { get; set; }

        public MODEL.PolaWlasneSubiektNexo PolaWlasne { get; set; }

        /// <summary>
        /// Only a null or empty list does anything, replacing PolaWlasne with a new empty instance.
        /// For a non-empty list, PolaWlasne keeps its current value, which is null unless set
        /// earlier.
        /// </summary>
        public void SetPola(List<Model.SubiektNexo.POLA.PoleWlasneSubiektNexo> pola)
        {
            if (pola == null || !pola.Any())
            {
                PolaWlasne = new MODEL.PolaWlasneSubiektNexo();
                return;
            }
        }
    }
}

/*
 * Builds a unit-of-measure record for an assortment item from one joined query row. Each value is
 * read by column name, so the query must supply every listed column.
 */
namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public static class JednostkaAsortymentuSubiektNexoKonwerter
    {
        /// <summary>
        /// A missing column makes the indexer throw ArgumentException. DBNull in an ID column makes
        /// Convert throw InvalidCastException, while DBNull in a text column gives an empty string.
        /// </summary>
        public static Model.SubiektNexo.JEDNOSTKI.JednostkaAsortymentuSubiektNexo Konwertuj(System.Data.DataRow dr)
        {
            return new Model.SubiektNexo.JEDNOSTKI.JednostkaAsortymentuSubiektNexo()
            {
                IdKoduKreskowego = System.Convert.ToInt64(dr["KODY_ID"]),
                KodKreskowy = dr["KODY_KOD"].ToString(),

                IdJednostkiAsortymentu = System.Convert.ToInt64(dr["JM_ASORTYMENTU_ID"]),

                IdAsortymentu = System.Convert.ToInt64(dr["ASORTYMENTY_ID"]),

                IdJm = System.Convert.ToInt32(dr["JM_ID"]),
                JmSymbol = dr["JM_SYMBOL"].ToString(),
                JmNazwa = dr["JM_NAZWA"].ToString(),
                SymbolAsortymentu = dr["ASORTYMENTY_SYMBOL"].ToString(),
                NazwaAsortymentu = dr["ASORTYMENTY_NAZWA"].ToString(),
                OpisAsortymentu = dr["ASORTYMENTY_OPIS"].ToString(),
            };
        }
    }
}

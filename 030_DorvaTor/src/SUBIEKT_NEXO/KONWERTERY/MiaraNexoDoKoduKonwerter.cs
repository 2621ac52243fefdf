/*
 * Builds a MiaraNexoDoKodu from one joined row of barcode, unit-of-measure and assortment columns.
 */
using DorvaTor.Model.SubiektNexo.TOWARY;
using System;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public static class MiaraNexoDoKoduKonwerter
    {
        public static MiaraNexoDoKodu Konwertuj(System.Data.DataRow dr)
        {
            // No column has a DBNull fallback: the four id columns make Convert throw on DBNull,
            // and text columns become empty strings.
            return new MiaraNexoDoKodu
            {
                IdKoduKreskowego = Convert.ToInt64(dr["KODY_ID"]),
                KodKreskowy = dr["KODY_KOD"].ToString(),
                IdJednostkiAsortymentu = Convert.ToInt64(dr["JM_ASORTYMENTU_ID"]),
                IdAsortymentu = Convert.ToInt64(dr["ASORTYMENTY_ID"]),
                IdJm = Convert.ToInt32(dr["JM_ID"]),
                JmSymbol = dr["JM_SYMBOL"].ToString(),
                JmNazwa = dr["JM_NAZWA"].ToString(),
                SymbolAsortymentu = dr["ASORTYMENTY_SYMBOL"].ToString(),
                NazwaAsortymentu = dr["ASORTYMENTY_NAZWA"].ToString(),
                OpisAsortymentu = dr["ASORTYMENTY_OPIS"].ToString()
            };
        }
    }
}

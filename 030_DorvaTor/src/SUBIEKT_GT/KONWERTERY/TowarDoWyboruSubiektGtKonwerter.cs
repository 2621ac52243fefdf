/*
 * Builds a TowarDoWyboruSubiektGt from a product row, copying id, symbol, name and description,
 * and the raw TOWAR_ZDJECIE bytes only when that column is not DBNull.
 */
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    class TowarDoWyboruSubiektGtKonwerter
    {
        public static TowarDoWyboruSubiektGt Konwertuj(System.Data.DataRow dr)
        {
            var result = new TowarDoWyboruSubiektGt();
            result.Id = Convert.ToInt32(dr["TOWAR_ID"]);
            result.Symbol = dr["TOWAR_SYMBOL"].ToString();
            result.Nazwa = dr["TOWAR_NAZWA"].ToString();
            result.Opis = dr["TOWAR_OPIS"].ToString();

            if(dr["TOWAR_ZDJECIE"] != DBNull.Value)
            {
                result.Zdjecie = (byte[])dr["TOWAR_ZDJECIE"];
            }

            return result;
        }
    }
}

/*
 * Builds one additional-code record for a product from a database row, using the kk_-prefixed
 * columns for the code id, the product id and the code text.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    [Serializable]
    public class DodatkowyKodSubiektGt
    {
        public DodatkowyKodSubiektGt()
        {
        }
        public int Id { get; set; }
        public int IdTowaru { get; set; }
        public string Kod { get; set; }

        public static DodatkowyKodSubiektGt Konwertuj(DataRow wiersz)
        {
            // Either id column holding DBNull throws on conversion, while a DBNull code text turns
            // into an empty string.
            return new DodatkowyKodSubiektGt() { Id = Convert.ToInt32(wiersz["kk_Id"]), IdTowaru = Convert.ToInt32(wiersz["kk_IdTowar"]), Kod = wiersz["kk_Kod"].ToString() };
        }
    }
}

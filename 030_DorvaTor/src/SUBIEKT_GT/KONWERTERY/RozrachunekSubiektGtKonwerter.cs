/*
 * Maps one settlement row from a DataRow into a RozrachunekSubiektGt, replacing DBNull ids and
 * amounts with 0.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA;
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public class RozrachunekSubiektGtKonwerter
    {
        /// <summary>
        /// nzf_Data is turned into text by ToString and then parsed with formatDaty under the
        /// current culture (null provider), so the format must match that text exactly or
        /// ParseExact throws; a DBNull date becomes DateTime.MinValue. nzf_Id has no DBNull check,
        /// so a missing id makes Convert.ToInt64 throw, while DBNull text columns become empty
        /// strings.
        /// </summary>
        public static RozrachunekSubiektGt Konwertuj(DataRow dr, string formatDaty)
        {
            return new RozrachunekSubiektGt()
            {
                Id = Convert.ToInt64(dr["nzf_Id"]),
                DataPowstania = dr["nzf_Data"] != DBNull.Value ? DateTime.ParseExact(dr["nzf_Data"].ToString(), formatDaty, null) : DateTime.MinValue,
                IdDokumentuHandlowego = dr["nzf_IdDokumentAuto"] != DBNull.Value ? Convert.ToInt64(dr["nzf_IdDokumentAuto"]) : 0,
                NumerDokumentuHandlowego = dr["nzf_NumerPelny"].ToString(),
                WartoscPierwotna = dr["nzf_WartoscPierwotna"] != DBNull.Value ? Convert.ToDecimal(dr["nzf_WartoscPierwotna"]) : 0,
                Wartosc = dr["nzf_Wartosc"] != DBNull.Value ? Convert.ToDecimal(dr["nzf_Wartosc"]) : 0,
                Tytulem = dr["nzf_Tytulem"].ToString(),
                IdDokumentuZrodlowego = dr["dok_DoDokId"] != DBNull.Value ? Convert.ToInt64(dr["dok_DoDokId"]) : 0,
                NumerDokumentuZrodlowego = dr["dok_DoDokNrPelny"].ToString(),
                IdAdresu = dr["nzf_IdAdresu"] != DBNull.Value ? Convert.ToInt64(dr["nzf_IdAdresu"]) : 0,
                SymbolKontrahenta = dr["adr_Symbol"].ToString(),
                NazwaKontrahenta = dr["adr_Nazwa"].ToString()
            };
        }
    }
}

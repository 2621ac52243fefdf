/*
 * Flat record of public get/set properties keyed by an int Id. Each amount is a decimal? paired
 * with a currency string, so code reading WartoscKwota or PobranieKwota must read the matching
 * Waluta field as well.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SkyLogisticList
    {
        public int Id { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbIdOddz { get; set; }
        public string OdbKod { get; set; }
        public string OdbIdReg { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbDom { get; set; }
        public string OdbLokal { get; set; }
        public string OdbTel { get; set; }
        public short? TypDostawy { get; set; }
        public string Uwagi { get; set; }
        public string NumerDokumentu { get; set; }
        /// <summary>
        /// LacznaWaga and LacznaLiczba are stored values, not sums computed here, so nothing keeps
        /// them in line with other rows.
        /// </summary>
        public decimal? LacznaWaga { get; set; }
        public decimal? WartoscKwota { get; set; }
        public string WartoscWaluta { get; set; }
        public decimal? PobranieKwota { get; set; }
        public string PobranieWaluta { get; set; }
        public int? LacznaLiczba { get; set; }
        /// <summary>
        /// From here down the identifiers are all strings, so leading zeros and letters are kept
        /// exactly as assigned.
        /// </summary>
        public string IdPaczki { get; set; }
        public string NrTrackingu { get; set; }
        public string NrZlecenia { get; set; }
        public string NrListu { get; set; }
        public string IdDispatch { get; set; }
        public string NrDispatch { get; set; }
        public string OdbRefReg { get; set; }
    }
}

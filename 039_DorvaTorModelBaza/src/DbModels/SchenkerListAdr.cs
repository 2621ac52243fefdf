/*
 * Plain record whose long IdList has the same type as SchenkerList.Id, so any such key fits
 * without narrowing. Waga is decimal? and LiOpakowan is short?, and both are null when unset.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SchenkerListAdr
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string Un { get; set; }
        public string Grupa { get; set; }
        public decimal? Waga { get; set; }
        public short? LiOpakowan { get; set; }
        public string TypOpakowania { get; set; }
        public string WylNaIlosc { get; set; }
        public string Uwagi { get; set; }
        public string NazwaTechniczna { get; set; }
    }
}

/*
 * Holds a record with a long Id and two long link values, IdList and IdPaczkiHist. WagaBrutto and
 * WagaNetto each have their own nullable short Jm field, so a weight is only meaningful when read
 * together with its unit field.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DsvAdr
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public long IdPaczkiHist { get; set; }
        public string Klasa { get; set; }
        public decimal? WagaBrutto { get; set; }
        public short? WagaBruttoJm { get; set; }
        public decimal? WagaNetto { get; set; }
        public short? WagaNettoJm { get; set; }
        public int? LiPaczek { get; set; }
        public string GrupaOpakowan { get; set; }
        public short? Rodzaj { get; set; }
        public short? Typ { get; set; }
        public string NazwaPrzewoz { get; set; }
        public string NazwaTechniczna { get; set; }
        public string Ryzyko { get; set; }
        /// <summary>
        /// KodUn is a nullable int, so any leading zeros in a code are not kept.
        /// </summary>
        public int? KodUn { get; set; }
        /// <summary>
        /// TempOd and TempDo are independent nullable decimals, and nothing here requires TempOd to
        /// be at most TempDo.
        /// </summary>
        public decimal? TempOd { get; set; }
        public decimal? TempDo { get; set; }
        public string LimitIlosci { get; set; }
        public string ZanieczyszczMorkie { get; set; }
        public decimal? TempZaplonu { get; set; }
        public string KodTunelu { get; set; }
    }
}

/*
 * Plain record with non-nullable audit fields and a required int IdKraju, the same type as
 * SloKraj.Id.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloWyklKodPoczt
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public string Nazwa { get; set; }
        public string Komunikat { get; set; }
        public short? Operacja { get; set; }
        public int IdKraju { get; set; }
        /// <summary>
        /// KodOd and KodDo are strings, so leading zeros survive. String ordering differs from
        /// numeric ordering, though: "9" sorts after "10".
        /// </summary>
        public string KodOd { get; set; }
        public string KodDo { get; set; }
        public string Metody { get; set; }
    }
}

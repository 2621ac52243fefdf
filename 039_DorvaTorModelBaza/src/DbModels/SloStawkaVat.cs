/*
 * Plain record with nullable audit fields. Stawka is decimal?, so a row can exist with no rate,
 * and the value is kept exactly as assigned without range checks.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloStawkaVat
    {
        public int Id { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public decimal? Stawka { get; set; }
        public string CzyAktywny { get; set; }
    }
}

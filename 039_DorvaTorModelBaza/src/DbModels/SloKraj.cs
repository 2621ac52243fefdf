/*
 * Plain record with the same nullable audit fields as SloDefinicje, plus string Kod, Nazwa, CzyUe
 * and CzyAktywny, so each flag keeps whatever text was assigned.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloKraj
    {
        public int Id { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string CzyUe { get; set; }
        public string CzyAktywny { get; set; }
    }
}

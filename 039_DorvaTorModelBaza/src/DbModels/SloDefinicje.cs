/*
 * Plain record where every field except the int Id is nullable or a string, so audit dates and
 * user ids may be null. CzyAktywny is a string, not a bool.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloDefinicje
    {
        public int Id { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string CzyAktywny { get; set; }
    }
}

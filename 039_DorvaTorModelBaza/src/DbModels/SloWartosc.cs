/*
 * Plain record with non-nullable audit fields. IdSlownika is a required int, the same type as
 * SloDefinicje.Id, and reads as 0 when unset.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloWartosc
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdSlownika { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string CzyAktywny { get; set; }
    }
}

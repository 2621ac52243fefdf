/*
 * Plain record in which every value type is non-nullable. Unset ints read as 0 and unset dates,
 * DataStanu included, read as DateTime.MinValue. Uwaga and CzyAktywny are strings.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class Status
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdObiektu { get; set; }
        public int IdRodzajuObiektu { get; set; }
        public int IdRodzaju { get; set; }
        public DateTime DataStanu { get; set; }
        public string Uwaga { get; set; }
        public string CzyAktywny { get; set; }
    }
}

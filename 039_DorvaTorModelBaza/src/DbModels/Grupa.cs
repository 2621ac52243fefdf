/*
 * Holds one record with non-nullable creation and modification dates and user ids, which read
 * DateTime.MinValue and 0 until set, plus a name, a description and a string activity flag.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class Grupa
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string CzyAktywny { get; set; }
    }
}

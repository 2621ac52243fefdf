/*
 * A plain record pairing two int ids with a MaxDok limit. Every field is non-nullable, so unset
 * ints read as 0, and nothing here enforces MaxDok.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagUzytScenariusz
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdUzytkownika { get; set; }
        public int IdScenariusza { get; set; }
        public string CzyAktywny { get; set; }
        public int MaxDok { get; set; }
    }
}

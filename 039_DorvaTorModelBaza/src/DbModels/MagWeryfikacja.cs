/*
 * A plain record whose object reference is split into a numeric RodzajObiektu and the strings
 * IdObiektu and NumerObiektu, so an id of any format fits as text. Status is a short with no
 * defined values here.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWeryfikacja
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public short Status { get; set; }
        public int IdUzytkownika { get; set; }
        public short RodzajObiektu { get; set; }
        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
    }
}

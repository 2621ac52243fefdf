/*
 * A plain contact record tied to an int IdKontrahenta. Unlike most audit fields here, its
 * timestamps and user ids are nullable, and the contact strings carry no format checks.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class OsKontaktowa
    {
        public int Id { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        public int IdKontrahenta { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }
        public string Uwagi { get; set; }
        public string CzyAktywny { get; set; }
    }
}

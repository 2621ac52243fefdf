/*
 * Holds one report definition. The query is kept in Zapytanie as raw bytes rather than text,
 * Dostep is a non-nullable short code, and the audit fields may be null.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Raporty
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public byte[] Zapytanie { get; set; }
        public short Dostep { get; set; }
        public string CzyAktywny { get; set; }
    }
}

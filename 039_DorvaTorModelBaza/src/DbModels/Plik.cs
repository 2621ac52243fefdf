/*
 * Holds one file row with naming metadata and the raw content bytes in Zawartosc. Rozmiar is a
 * separate decimal and is not derived from the array's length.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Plik
    {
        public int Id { get; set; }
        /// <summary>
        /// Audit dates and user ids are non-nullable here, so an unset DataUtworzenia reads as
        /// DateTime.MinValue and an unset user id reads as 0.
        /// </summary>
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public string NazwaOryginal { get; set; }
        public string NazwaWZbiorze { get; set; }
        public decimal Rozmiar { get; set; }
        public string Nazwa { get; set; }
        public string Rozszerzenie { get; set; }
        public byte[] Zawartosc { get; set; }
        public Nullable<short> RodzajObiektu { get; set; }
        public Nullable<int> IdObiektu { get; set; }
    }
}

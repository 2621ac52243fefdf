/*
 * Holds one payment row in which every value-type column, including the audit dates and user ids,
 * is nullable, unlike in Plik and Pozycja where those are required.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Platnosc
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
        public Nullable<int> IdObiektu { get; set; }
        public Nullable<int> IdRodzajuObiektu { get; set; }
        public Nullable<int> IdRodzaju { get; set; }
        /// <summary>
        /// A null Kwota means no amount is stored, which is distinct from an amount of 0.
        /// </summary>
        public Nullable<decimal> Kwota { get; set; }
        public Nullable<System.DateTime> DataWplaty { get; set; }
        public string CzyAktywny { get; set; }
    }
}

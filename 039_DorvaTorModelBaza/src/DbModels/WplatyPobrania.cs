/*
 * Holds WplaconaKwota with DataWplaty, Referencja, IdList, NumerLp and audit fields. Only the
 * strings can be null, so unset numbers and dates read 0 or DateTime.MinValue.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class WplatyPobrania
    {
        public int Id { get; set; }
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public short SpWprowadzenia { get; set; }
        /// <summary>
        /// IdList (int) and NumerLp (string) are both stored, and nothing here derives one from the
        /// other.
        /// </summary>
        public int IdList { get; set; }
        public System.DateTime DataWplaty { get; set; }
        /// <summary>
        /// WplaconaKwota is a non-nullable decimal, so an unset amount is 0, not null.
        /// </summary>
        public decimal WplaconaKwota { get; set; }
        public string Referencja { get; set; }
        public string NumerLp { get; set; }
    }
}

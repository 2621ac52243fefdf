/*
 * Holds short codes, string identifiers and flags, audit fields and optional ids as plain
 * properties with no logic. Apart from the four nullable ids, every value-type member is plain and
 * reads 0 or DateTime.MinValue until assigned.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class ZrodloStan
    {
        public int Id { get; set; }
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public short Typ { get; set; }
        public short Pms { get; set; }
        /// <summary>
        /// IdPms is a string here, whereas TbaList.IdPms is Nullable&lt;long&gt;. Moving a value
        /// between them needs a conversion that this class does not do.
        /// </summary>
        public string IdPms { get; set; }
        public string NumerPms { get; set; }
        public string NazwaBazyPms { get; set; }
        /// <summary>
        /// CzyIgnorowany and CzyPrzetworzony are strings, so the stored text is taken as it is.
        /// </summary>
        public string CzyIgnorowany { get; set; }
        public Nullable<int> IdList { get; set; }
        public Nullable<long> IdPmsLi { get; set; }
        public string CzyPrzetworzony { get; set; }
        public Nullable<int> IdPowiadomienia { get; set; }
        public Nullable<int> IdKompletacji { get; set; }
    }
}

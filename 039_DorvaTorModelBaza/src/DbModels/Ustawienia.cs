/*
 * Holds a byte-array Wartosc with identifying ints, audit fields and string flags, as plain
 * properties with no logic.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Ustawienia
    {
        public int Id { get; set; }
        public short Rodzaj { get; set; }
        public int IdUzytkownika { get; set; }
        public int IdProfilu { get; set; }
        /// <summary>
        /// Wartosc is raw bytes. The class never encodes or decodes it, so its format is set by
        /// whoever writes it.
        /// </summary>
        public byte[] Wartosc { get; set; }
        /// <summary>
        /// IdUzytWpr, IdUzytMod and both dates are nullable here, while Rodzaj, IdUzytkownika and
        /// IdProfilu are plain and read 0 until assigned.
        /// </summary>
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public string CzyAktywny { get; set; }
        public string Stanowisko { get; set; }
        /// <summary>
        /// IdUstawienia is a Nullable&lt;int&gt; kept apart from Id, and nothing in this class
        /// links the two.
        /// </summary>
        public Nullable<int> IdUstawienia { get; set; }
        public string Nazwa { get; set; }
    }
}

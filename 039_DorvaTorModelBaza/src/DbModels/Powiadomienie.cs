/*
 * Holds one notification row, tracking a target object, action, type, send state, errors and audit
 * fields. IdObiektu is a string, unlike the int object ids in Platnosc and Pozycja.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Powiadomienie
    {
        public int Id { get; set; }
        public short RodzajObiektu { get; set; }
        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public short Akcja { get; set; }
        public short Typ { get; set; }
        /// <summary>
        /// CzyWyslane is text and sits beside the nullable DataWyslania and DataProby, so the time
        /// of a send attempt and the time of a completed send are kept in separate columns.
        /// </summary>
        public string CzyWyslane { get; set; }
        public Nullable<System.DateTime> DataWyslania { get; set; }
        public string Bledy { get; set; }
        public string CzyAktywny { get; set; }
        public Nullable<System.DateTime> DataProby { get; set; }
        public string Odbiorca { get; set; }
        public string GuidUstawien { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
    }
}

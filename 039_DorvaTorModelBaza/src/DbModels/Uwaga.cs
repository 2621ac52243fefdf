/*
 * Holds the texts Tresc and Komentarz with ids of an object and its kinds, audit fields and string
 * flags. Every member except Id is nullable or a string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Uwaga
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
        /// <summary>
        /// IdObiektu is a long while IdRodzajuObiektu is an int, so an object id above int.MaxValue
        /// can still be kept here.
        /// </summary>
        public Nullable<long> IdObiektu { get; set; }
        public Nullable<int> IdRodzajuObiektu { get; set; }
        public Nullable<int> IdRodzaju { get; set; }
        public string Tresc { get; set; }
        /// <summary>
        /// CzyWazna, CzyZrealizowana and CzyAktywny are strings, so their stored text is taken as
        /// it is and nothing restricts it to fixed values.
        /// </summary>
        public string CzyWazna { get; set; }
        public string CzyZrealizowana { get; set; }
        public string Komentarz { get; set; }
        public string CzyAktywny { get; set; }
    }
}

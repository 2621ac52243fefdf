/*
 * A plain record linking two definition ids, IdDefZrodla and IdDefSkl, with an int Liczba. Nothing
 * here checks that Liczba is positive or that the two ids differ.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class OpakowaniaSkladniki
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public int IdDefZrodla { get; set; }
        public int Liczba { get; set; }
        public int IdDefSkl { get; set; }
    }
}

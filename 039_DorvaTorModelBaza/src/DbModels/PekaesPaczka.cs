/*
 * Holds one package row as plain auto-properties with no logic. Values are checked only by
 * whatever code fills or stores the object.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PekaesPaczka
    {
        public int Id { get; set; }
        /// <summary>
        /// IdList is an int, while IdListPaczka below is a nullable long, so assigning one to the
        /// other needs a cast.
        /// </summary>
        public int IdList { get; set; }
        public string NumerPp { get; set; }
        public Nullable<decimal> Waga { get; set; }
        public Nullable<decimal> Dlugosc { get; set; }
        public Nullable<decimal> Szerokosc { get; set; }
        public Nullable<decimal> Wysokosc { get; set; }
        public Nullable<decimal> Objetosc { get; set; }
        public string SymbolOpak { get; set; }
        public Nullable<int> LiOpakZwrot { get; set; }
        public Nullable<decimal> PalPlaces { get; set; }
        public Nullable<decimal> WagaCalk { get; set; }
        public Nullable<decimal> ObjCalk { get; set; }
        public Nullable<int> LiczOpak { get; set; }
        public Nullable<long> IdListPaczka { get; set; }
    }
}

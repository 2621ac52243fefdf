/*
 * Holds one sub-package row with its own Guid and Numer. Dimensions are nullable ints, while mass,
 * value and insurance are nullable decimals.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PocztaPodpaczka
    {
        public int Id { get; set; }
        /// <summary>
        /// IdList is an int like PocztaList.Id, while IdListPaczka is a nullable long, so the two
        /// reference columns differ in both type and nullability.
        /// </summary>
        public int IdList { get; set; }
        public string Guid { get; set; }
        public Nullable<decimal> Masa { get; set; }
        public Nullable<decimal> Wartosc { get; set; }
        public Nullable<decimal> Ubezpieczenie { get; set; }
        public string Opis { get; set; }
        public string Ponadgabaryt { get; set; }
        public string Ostroznie { get; set; }
        public string Rodzaj { get; set; }
        public Nullable<int> Dlugosc { get; set; }
        public Nullable<int> Szerokosc { get; set; }
        public Nullable<int> Wysokosc { get; set; }
        public string Zawartosc { get; set; }
        public string Niestandard { get; set; }
        public string Numer { get; set; }
        public Nullable<long> IdListPaczka { get; set; }
    }
}

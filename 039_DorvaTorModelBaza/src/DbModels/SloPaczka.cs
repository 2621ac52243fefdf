/*
 * Plain record whose audit fields and dimensions are all non-nullable, unlike SloDefinicje. Unset
 * dates read as DateTime.MinValue, and unset Waga, Dlugosc, Szerokosc and Wysokosc read as 0.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SloPaczka
    {
       public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string Nazwa { get; set; }
        public decimal Waga { get; set; }
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public string Opis { get; set; }
        public string CzyAktywny { get; set; }
    }
}

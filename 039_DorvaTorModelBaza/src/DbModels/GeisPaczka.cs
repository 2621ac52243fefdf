/*
 * Holds one package record. IdList is a non-nullable int, the same type as GeisList.Id. All
 * measures are nullable decimals, Liczba is a plain int that reads 0 until set, and IdListPaczka
 * is a nullable long.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class GeisPaczka
    {
        public int Id { get; set; }
        public int IdList { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? Objetosc { get; set; }
        public int Liczba { get; set; }
        public string KodJedn { get; set; }
        public string Opis { get; set; }
        public string Referencja { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

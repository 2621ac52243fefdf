/*
 * A plain record of a package count and dimensions for the document in IdWydania. All sizes are
 * non-nullable decimals, so unset ones read as 0.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWydaniaOpakowania
    {
        public long Id { get; set; }
        public long IdWydania { get; set; }
        public int LiczbaOpak { get; set; }
        public int IdRodzaju { get; set; }
        public string Rodzaj { get; set; }
        public decimal Waga { get; set; }
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public string CzyNiestandard { get; set; }
    }
}

/*
 * Holds a package row whose ListId is nullable and whose weight and dimensions are nullable ints,
 * so fractional values cannot be stored. IdListPaczka is a nullable long.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DhlPaczka
    {
        public int Id { get; set; }
        public int? ListId { get; set; }
        public short? LiczbaOpakowan { get; set; }
        public string NumerPp { get; set; }
        public int? Dlugosc { get; set; }
        public int? Szerokosc { get; set; }
        public int? Wysokosc { get; set; }
        public string Niestandard { get; set; }
        public short? Typ { get; set; }
        public int? Waga { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

/*
 * Holds a package row with nullable int weight and dimensions, so fractional values cannot be
 * stored. ListId, LiczbaOpakowan and Typ are nullable too, and Niestandard is a string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DhlPsPaczka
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

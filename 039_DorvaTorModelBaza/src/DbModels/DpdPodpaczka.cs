/*
 * Holds a package row linked by a non-nullable int IdList, with a decimal weight but int
 * dimensions, so sizes are whole numbers while the weight may be fractional.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DpdPodpaczka
    {
        public int Id { get; set; }
        public int IdList { get; set; }
        public string NumerPp { get; set; }
        public string IdDpd { get; set; }
        public string Zawartosc { get; set; }
        public string DaneKlienta { get; set; }
        public decimal? Waga { get; set; }
        public int? Dlugosc { get; set; }
        public int? Szerokosc { get; set; }
        public int? Wysokosc { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

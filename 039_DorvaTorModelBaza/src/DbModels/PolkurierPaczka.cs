/*
 * Holds one package row in which every member is non-nullable, so a missing weight or dimension
 * reads as 0. Liczba is a short count.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PolkurierPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public decimal Waga { get; set; }
        public int Dlugosc { get; set; }
        public int Szerokosc { get; set; }
        public int Wysokosc { get; set; }
        public short Liczba { get; set; }
        public short Typ { get; set; }
    }
}

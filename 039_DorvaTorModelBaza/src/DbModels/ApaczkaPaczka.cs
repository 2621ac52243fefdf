/*
 * Holds one package row whose measurements are nullable decimals, so an unknown weight or size
 * stays null instead of 0. IdList is a non-nullable int, the same type as the int Id of the list
 * record.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class ApaczkaPaczka
    {
        public int Id { get; set; }
        public int IdList { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Dlugosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public string CzyDuza { get; set; }
        public string CzyNietypowa { get; set; }
        public short Typ { get; set; }
        public decimal? Wartosc { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

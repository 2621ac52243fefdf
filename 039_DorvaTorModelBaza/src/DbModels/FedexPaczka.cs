/*
 * Holds one package record. ListId is a non-nullable int like FedexList.Id, while IdListPaczka is
 * a nullable long. Dimensions are nullable shorts, while both weights are nullable decimals.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class FedexPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public short? Dlugosc { get; set; }
        public short? Szerokosc { get; set; }
        public string CzyKsztalt { get; set; }
        public decimal? WagaGabarytowa { get; set; }
        public string NrExt { get; set; }
        public short? Typ { get; set; }
        public short? Wysokosc { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

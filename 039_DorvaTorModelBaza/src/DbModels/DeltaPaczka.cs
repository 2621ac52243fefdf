/*
 * Holds one package row whose dimensions are nullable shorts, capped at 32767, while both weights
 * are nullable decimals. ListId is a non-nullable int.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DeltaPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public string NumerPp { get; set; }
        public string NrExt { get; set; }
        public short? Typ { get; set; }
        public decimal? Waga { get; set; }
        public decimal? WagaGabarytowa { get; set; }
        public short? Dlugosc { get; set; }
        public short? Szerokosc { get; set; }
        public short? Wysokosc { get; set; }
        public string CzyKsztalt { get; set; }
    }
}

/*
 * Holds one package record whose ListId is a non-nullable int and whose weight is a nullable
 * decimal.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class GlsPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public string Referencja { get; set; }
        public long? IdListPaczka { get; set; }
    }
}

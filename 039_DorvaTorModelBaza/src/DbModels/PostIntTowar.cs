/*
 * Holds one goods line with a name, a brand, a value with its own currency, a weight and a short
 * Liczba count. Every numeric member is non-nullable.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PostIntTowar
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string Nazwa { get; set; }
        public string Marka { get; set; }
        public string Uwagi { get; set; }
        public decimal Wartosc { get; set; }
        public string WartoscWaluta { get; set; }
        public decimal Waga { get; set; }
        public short Liczba { get; set; }
    }
}

/*
 * Plain item record whose IdListu is a long, wider than the int SkyLogisticList.Id, so every such
 * key fits. Amounts are decimal? with separate currency strings.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SkyLogisticTowar
    {
        public int Id { get; set; }
        public long IdListu { get; set; }
        public decimal? WartoscKwota { get; set; }
        public string WartoscWaluta { get; set; }
        public decimal? PobranieKwota { get; set; }
        public string PobranieWaluta { get; set; }
        public string Nazwa { get; set; }
        public string Uwagi { get; set; }
        public string Codcn { get; set; }
        public decimal? Waga { get; set; }
        public int? Liczba { get; set; }
        /// <summary>
        /// The three Kurs values are stored beside the amounts and are not applied to them anywhere
        /// in this class.
        /// </summary>
        public decimal? KursWartosci { get; set; }
        public decimal? KursPobrania { get; set; }
        public decimal? KursEuro { get; set; }
    }
}

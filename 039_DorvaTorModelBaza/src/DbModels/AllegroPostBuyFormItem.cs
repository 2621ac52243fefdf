/*
 * Holds one item of a post-buy form, with quantity, amount, price, title and country.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroPostBuyFormItem
    {
        public int Id { get; set; }
        /// <summary>
        /// IdPostBuyForm has the int type of AllegroPostBuyFormData.Id.
        /// </summary>
        public int IdPostBuyForm { get; set; }
        public string Aktywny { get; set; }
        public int? Quantity { get; set; }
        public decimal? Amount { get; set; }
        public long? ItId { get; set; }
        public string Title { get; set; }
        public int? Country { get; set; }
        public decimal? Price { get; set; }
    }
}

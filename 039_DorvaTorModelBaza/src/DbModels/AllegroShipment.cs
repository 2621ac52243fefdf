/*
 * Holds one shipment of a post-buy form, with operator id and name, a number and a status string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroShipment
    {
        public int Id { get; set; }
        public int IdPostBuyForm { get; set; }
        public string Aktywny { get; set; }
        public short? IdOperatora { get; set; }
        public string NazwaOperatora { get; set; }
        public string Numer { get; set; }
        public string Status { get; set; }
    }
}

/*
 * Holds a nullable decimal amount together with a currency string.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class MoneyData
    {
        public MoneyData()
        {

        }

        public decimal? amount { get; set; }

        public string currency { get; set; }
    }
}

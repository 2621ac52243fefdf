/*
 * Money value paired with its currency string, shared by cash on delivery and insurance.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class Amount
    {
        public decimal value { get; set; }

        public string currency { get; set; }
    }
}

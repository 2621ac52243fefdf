/*
 * Cash-on-delivery service holding only the amount to collect.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class CashOnDelivery
    {
        public Amount amount { get; set; }
    }
}

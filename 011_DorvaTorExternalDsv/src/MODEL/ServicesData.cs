/*
 * Optional services of an order. OrderDsvKonwerter sets only cash on delivery and insurance, so
 * service level, pallet exchange, customs, pre-advice and B2C stay null.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class ServicesData
    {
        public string serviceLevel { get; set; }

        public CashOnDelivery cashOnDelivery { get; set; }

        public Insurance insurance { get; set; }

        public PalletExchange palletExchange { get; set; }

        public CustomsClearance customsClearance { get; set; }

        public PhoneEmail preAdvice { get; set; }

        public PhoneEmail b2C { get; set; }
    }
}

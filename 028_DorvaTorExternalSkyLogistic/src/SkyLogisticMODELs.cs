/*
 * Defines the request shapes sent to SkyLogistic. PrintRequest is used by every label method.
 * ListKonwerter fills CreateParcelRequest, and it turns each goods item into a
 * CreateParcelContent, serializing them into Contents as JSON. The service converts each request
 * to a form query string before posting.
 */
namespace DorvaTor.External.SkyLogistic
{
    using System;

    /// <summary>
    /// PobierzEtykiete sets method to PrintCN23, PrintCP71, PrintTFP3 or PrintLabel, and
    /// ParcelNumber to the parcel number, not its id.
    /// </summary>
    [Serializable()]
    public class PrintRequest
    {
        public PrintRequest() { }

        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        public string ParcelNumber { get; set; }
    }
}

namespace DorvaTor.External.SkyLogistic.MODEL
{
    using System;

    [Serializable()]
    public class CreateParcelRequest
    {
        public CreateParcelRequest() { }

        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        public string fio { get; set; }

        /// <summary>
        /// ListKonwerter does not set this field, so it stays null.
        /// </summary>
        public string iban { get; set; }

        public Int32 ReceiverBranchId { get; set; }

        public string ReceiverBranchRef { get; set; }

        public string zip { get; set; }

        public Int32 RegionId { get; set; }

        public string city { get; set; }

        public string street { get; set; }

        public string house { get; set; }

        public string flat { get; set; }

        public string phone { get; set; }

        public Int32 typeId { get; set; }

        public string Notes { get; set; }

        public string schet { get; set; }

        public Decimal Weight { get; set; }

        /// <summary>
        /// Nullable: when the shipment has no total count, no value is given.
        /// </summary>
        public Int32? Quantity { get; set; }

        public Decimal sumValueEUR { get; set; }

        public string ValueCurrency { get; set; }

        /// <summary>
        /// Holds the cash-on-delivery amount in the currency named by CODCurrency.
        /// </summary>
        public Decimal? CODValueUAH { get; set; }

        public string CODCurrency { get; set; }

        /// <summary>
        /// JSON text of the CreateParcelContent list, sent as one string field.
        /// </summary>
        public string Contents { get; set; }
    }

    [Serializable()]
    public class CreateParcelContent
    {
        public CreateParcelContent() { }

        public string Name { get; set; }

        public Decimal? DeclaredValue { get; set; }

        public string DeclaredCurrency { get; set; }

        public Decimal? Weight { get; set; }

        public Int32? Count { get; set; }

        /// <summary>
        /// KursEUR, KursDeclared and KursCOD are rates copied from the goods item, each next to the
        /// amount it relates to.
        /// </summary>
        public Decimal? KursEUR { get; set; }

        public Decimal? KursDeclared { get; set; }

        public string Notes { get; set; }

        public Decimal? CODAmount { get; set; }

        public string CODCurrency { get; set; }

        public Decimal? KursCOD { get; set; }

        public string codcn { get; set; }
    }
}

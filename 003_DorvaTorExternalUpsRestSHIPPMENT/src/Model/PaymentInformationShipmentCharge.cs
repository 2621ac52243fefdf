using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PaymentInformationShipmentCharge
    /// </summary>
    [DataContract]
    public class PaymentInformationShipmentCharge
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentInformationShipmentCharge" /> class.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="billShipper">BillShipper.</param>
        public PaymentInformationShipmentCharge(string type = default(string), ShipmentChargeBillShipper billShipper = default(ShipmentChargeBillShipper))
        {
            this.Type = type;
            this.BillShipper = billShipper;
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets BillShipper
        /// </summary>
        [DataMember(Name="BillShipper", EmitDefaultValue=false)]
        public ShipmentChargeBillShipper BillShipper { get; set; }
    }
}

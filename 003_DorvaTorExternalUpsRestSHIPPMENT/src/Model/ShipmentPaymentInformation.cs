using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentPaymentInformation
    /// </summary>
    [DataContract]
    public class ShipmentPaymentInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentPaymentInformation" /> class.
        /// </summary>
        /// <param name="shipmentCharge">ShipmentCharge.</param>
        public ShipmentPaymentInformation(List<PaymentInformationShipmentCharge> shipmentCharge = default(List<PaymentInformationShipmentCharge>))
        {
            this.ShipmentCharge = shipmentCharge;
        }

        /// <summary>
        /// Gets or Sets ShipmentCharge
        /// </summary>
        [DataMember(Name="ShipmentCharge", EmitDefaultValue=false)]
        public List<PaymentInformationShipmentCharge> ShipmentCharge { get; set; }
    }
}

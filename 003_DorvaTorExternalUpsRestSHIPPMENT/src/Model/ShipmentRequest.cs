using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentRequest
    /// </summary>
    [DataContract]
    public class ShipmentRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentRequest" /> class.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="shipment">Shipment.</param>
        /// <param name="labelSpecification">LabelSpecification.</param>
        public ShipmentRequest(ShipmentRequestRequest request = default(ShipmentRequestRequest), ShipmentRequestShipment shipment = default(ShipmentRequestShipment), ShipmentRequestLabelSpecification labelSpecification = default(ShipmentRequestLabelSpecification))
        {
            this.Request = request;
            this.Shipment = shipment;
            this.LabelSpecification = labelSpecification;
        }

        /// <summary>
        /// Gets or Sets Request
        /// </summary>
        [DataMember(Name="Request", EmitDefaultValue=false)]
        public ShipmentRequestRequest Request { get; set; }

        /// <summary>
        /// Gets or Sets Shipment
        /// </summary>
        [DataMember(Name="Shipment", EmitDefaultValue=false)]
        public ShipmentRequestShipment Shipment { get; set; }

        /// <summary>
        /// Gets or Sets LabelSpecification
        /// </summary>
        [DataMember(Name="LabelSpecification", EmitDefaultValue=false)]
        public ShipmentRequestLabelSpecification LabelSpecification { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentAlternateDeliveryAddress
    /// </summary>
    [DataContract]
    public class ShipmentAlternateDeliveryAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentAlternateDeliveryAddress" /> class.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="attentionName">AttentionName.</param>
        /// <param name="knownLocationId">KnownLocationId.</param>
        /// <param name="address">Address.</param>
        public ShipmentAlternateDeliveryAddress(string name = default(string), string attentionName = default(string), string knownLocationId = default(string), AlternateDeliveryAddressAddress address = default(AlternateDeliveryAddressAddress))
        {
            this.Name = name;
            this.AttentionName = attentionName;
            this.KnownLocationId = knownLocationId;
            this.Address = address;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets AttentionName
        /// </summary>
        [DataMember(Name="AttentionName", EmitDefaultValue=false)]
        public string AttentionName { get; set; }

        /// <summary>
        /// Gets or Sets KnownLocationId
        /// </summary>
        [DataMember(Name="KnownLocationId", EmitDefaultValue=false)]
        public string KnownLocationId { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public AlternateDeliveryAddressAddress Address { get; set; }
    }
}

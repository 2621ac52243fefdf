using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentShipTo
    /// </summary>
    [DataContract]
    public class ShipmentShipTo
    {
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
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public ShipToPhone Phone { get; set; }

        /// <summary>
        /// Gets or Sets EMailAddress
        /// </summary>
        [DataMember(Name="EMailAddress", EmitDefaultValue=false)]
        public string EMailAddress { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public ShipToAddress Address { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentReferenceNumber
    /// </summary>
    [DataContract]
    public class ShipmentReferenceNumber
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentReferenceNumber" /> class.
        /// </summary>
        /// <param name="value">Value.</param>
        public ShipmentReferenceNumber(string value = default(string))
        {
            this.Value = value;
        }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
    }
}

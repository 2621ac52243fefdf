using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipperPhone
    /// </summary>
    [DataContract]
    public class ShipperPhone
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipperPhone" /> class.
        /// </summary>
        /// <param name="number">Number.</param>
        public ShipperPhone(string number = default(string))
        {
            this.Number = number;
        }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }
    }
}

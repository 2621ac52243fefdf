using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipToPhone
    /// </summary>
    [DataContract]
    public class ShipToPhone
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipToPhone" /> class.
        /// </summary>
        /// <param name="number">Number.</param>
        public ShipToPhone(string number = default(string))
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

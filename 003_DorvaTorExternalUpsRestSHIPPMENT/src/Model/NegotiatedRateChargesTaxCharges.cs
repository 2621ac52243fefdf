using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NegotiatedRateChargesTaxCharges
    /// </summary>
    [DataContract]
    public class NegotiatedRateChargesTaxCharges
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NegotiatedRateChargesTaxCharges" /> class.
        /// </summary>
        /// <param name="monetaryValue">MonetaryValue.</param>
        public NegotiatedRateChargesTaxCharges(string monetaryValue = default(string))
        {
            this.MonetaryValue = monetaryValue;
        }

        /// <summary>
        /// Gets or Sets MonetaryValue
        /// </summary>
        [DataMember(Name="MonetaryValue", EmitDefaultValue=false)]
        public string MonetaryValue { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NegotiatedRateChargesTotalChargesWithTaxes
    /// </summary>
    [DataContract]
    public class NegotiatedRateChargesTotalChargesWithTaxes
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NegotiatedRateChargesTotalChargesWithTaxes" /> class.
        /// </summary>
        /// <param name="currencyCode">CurrencyCode.</param>
        /// <param name="monetaryValue">MonetaryValue.</param>
        public NegotiatedRateChargesTotalChargesWithTaxes(string currencyCode = default(string), string monetaryValue = default(string))
        {
            this.CurrencyCode = currencyCode;
            this.MonetaryValue = monetaryValue;
        }

        /// <summary>
        /// Gets or Sets CurrencyCode
        /// </summary>
        [DataMember(Name="CurrencyCode", EmitDefaultValue=false)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or Sets MonetaryValue
        /// </summary>
        [DataMember(Name="MonetaryValue", EmitDefaultValue=false)]
        public string MonetaryValue { get; set; }
    }
}

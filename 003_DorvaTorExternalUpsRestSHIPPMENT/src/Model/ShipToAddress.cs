using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipToAddress
    /// </summary>
    [DataContract]
    public class ShipToAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipToAddress" /> class.
        /// </summary>
        /// <param name="addressLine">AddressLine.</param>
        /// <param name="city">City.</param>
        /// <param name="stateProvinceCode">StateProvinceCode.</param>
        /// <param name="postalCode">PostalCode.</param>
        /// <param name="countryCode">CountryCode.</param>
        public ShipToAddress(List<string> addressLine = default(List<string>), string city = default(string), string stateProvinceCode = default(string), string postalCode = default(string), string countryCode = default(string))
        {
            this.AddressLine = addressLine;
            this.City = city;
            this.StateProvinceCode = stateProvinceCode;
            this.PostalCode = postalCode;
            this.CountryCode = countryCode;
        }

        /// <summary>
        /// Gets or Sets AddressLine
        /// </summary>
        [DataMember(Name="AddressLine", EmitDefaultValue=false)]
        public List<string> AddressLine { get; set; }

        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [DataMember(Name="City", EmitDefaultValue=false)]
        public string City { get; set; }

        /// <summary>
        /// Gets or Sets StateProvinceCode
        /// </summary>
        [DataMember(Name="StateProvinceCode", EmitDefaultValue=false)]
        public string StateProvinceCode { get; set; }

        /// <summary>
        /// Gets or Sets PostalCode
        /// </summary>
        [DataMember(Name="PostalCode", EmitDefaultValue=false)]
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or Sets CountryCode
        /// </summary>
        [DataMember(Name="CountryCode", EmitDefaultValue=false)]
        public string CountryCode { get; set; }
    }
}

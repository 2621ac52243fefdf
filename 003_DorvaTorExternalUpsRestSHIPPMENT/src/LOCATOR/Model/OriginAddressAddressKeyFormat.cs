using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// OriginAddressAddressKeyFormat
    /// </summary>
    [DataContract]
    public class OriginAddressAddressKeyFormat
    {
        /// <summary>
        /// Gets or Sets AddressLine
        /// </summary>
        [DataMember(Name="AddressLine", EmitDefaultValue=false)]
        public string AddressLine { get; set; }

        /// <summary>
        /// The city.
        /// </summary>
        [DataMember(Name="PoliticalDivision2", EmitDefaultValue=false)]
        public string PoliticalDivision2 { get; set; }

        /// <summary>
        /// Gets or Sets PostcodePrimaryLow
        /// </summary>
        [DataMember(Name="PostcodePrimaryLow", EmitDefaultValue=false)]
        public string PostcodePrimaryLow { get; set; }

        /// <summary>
        /// Gets or Sets CountryCode
        /// </summary>
        [DataMember(Name="CountryCode", EmitDefaultValue=false)]
        public string CountryCode { get; set; }
    }
}

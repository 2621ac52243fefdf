using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// DropLocationAddressKeyFormat
    /// </summary>
    [DataContract]
    public class DropLocationAddressKeyFormat
    {
        /// <summary>
        /// Gets or Sets ConsigneeName
        /// </summary>
        [DataMember(Name="ConsigneeName", EmitDefaultValue=false)]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// One line comes as a string, several as an array; both read as a list.
        /// </summary>
        [DataMember(Name="AddressLine", EmitDefaultValue=false)]
        [JsonConverter(typeof(StringJsonConverter))]
        public List<string> AddressLine { get; set; }

        /// <summary>
        /// Gets or Sets PoliticalDivision2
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

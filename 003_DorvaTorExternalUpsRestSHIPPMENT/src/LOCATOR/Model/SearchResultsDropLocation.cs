using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// One pickup point found.
    /// </summary>
    [DataContract]
    public class SearchResultsDropLocation
    {
        /// <summary>
        /// Gets or Sets AddressKeyFormat
        /// </summary>
        [DataMember(Name="AddressKeyFormat", EmitDefaultValue=false)]
        public DropLocationAddressKeyFormat AddressKeyFormat { get; set; }

        /// <summary>
        /// Gets or Sets AccessPointInformation
        /// </summary>
        [DataMember(Name="AccessPointInformation", EmitDefaultValue=false)]
        public DropLocationAccessPointInformation AccessPointInformation { get; set; }
    }
}

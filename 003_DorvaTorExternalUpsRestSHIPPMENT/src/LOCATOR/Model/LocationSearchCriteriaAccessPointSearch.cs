using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocationSearchCriteriaAccessPointSearch
    /// </summary>
    [DataContract]
    public class LocationSearchCriteriaAccessPointSearch
    {
        /// <summary>
        /// Gets or Sets PublicAccessPointID
        /// </summary>
        [DataMember(Name="PublicAccessPointID", EmitDefaultValue=false)]
        public string PublicAccessPointID { get; set; }

        /// <summary>
        /// Gets or Sets AccessPointStatus
        /// </summary>
        [DataMember(Name="AccessPointStatus", EmitDefaultValue=false)]
        public string AccessPointStatus { get; set; }
    }
}

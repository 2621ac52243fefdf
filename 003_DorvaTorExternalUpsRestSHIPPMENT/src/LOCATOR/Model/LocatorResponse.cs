using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorResponse
    /// </summary>
    [DataContract]
    public class LocatorResponse
    {
        /// <summary>
        /// Gets or Sets Response
        /// </summary>
        [DataMember(Name="Response", EmitDefaultValue=false)]
        public LocatorResponseResponse Response { get; set; }

        /// <summary>
        /// Gets or Sets SearchResults
        /// </summary>
        [DataMember(Name="SearchResults", EmitDefaultValue=false)]
        public LocatorResponseSearchResults SearchResults { get; set; }
    }
}

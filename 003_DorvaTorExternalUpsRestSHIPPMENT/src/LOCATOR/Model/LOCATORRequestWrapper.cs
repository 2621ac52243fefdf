using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// The Locator search request as it is sent.
    /// </summary>
    [DataContract]
    public class LOCATORRequestWrapper
    {
        /// <summary>
        /// Gets or Sets LocatorRequest
        /// </summary>
        [DataMember(Name="LocatorRequest", EmitDefaultValue=false)]
        public LocatorRequest LocatorRequest { get; set; }
    }
}

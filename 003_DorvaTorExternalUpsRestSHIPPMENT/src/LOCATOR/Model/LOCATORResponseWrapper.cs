using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// The Locator search reply.
    /// </summary>
    [DataContract]
    public class LOCATORResponseWrapper
    {
        /// <summary>
        /// Gets or Sets LocatorResponse
        /// </summary>
        [DataMember(Name="LocatorResponse", EmitDefaultValue=false)]
        public LocatorResponse LocatorResponse { get; set; }
    }
}

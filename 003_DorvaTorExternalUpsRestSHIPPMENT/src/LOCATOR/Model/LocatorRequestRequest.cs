using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequestRequest
    /// </summary>
    [DataContract]
    public class LocatorRequestRequest
    {
        /// <summary>
        /// Gets or Sets RequestAction
        /// </summary>
        [DataMember(Name="RequestAction", EmitDefaultValue=false)]
        public string RequestAction { get; set; }

        /// <summary>
        /// The kind of search; 64 asks for UPS Access Points.
        /// </summary>
        [DataMember(Name="RequestOption", EmitDefaultValue=false)]
        public string RequestOption { get; set; }
    }
}

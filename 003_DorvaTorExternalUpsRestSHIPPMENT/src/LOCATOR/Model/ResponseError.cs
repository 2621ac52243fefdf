using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// ResponseError
    /// </summary>
    [DataContract]
    public class ResponseError
    {
        /// <summary>
        /// Gets or Sets ErrorSeverity
        /// </summary>
        [DataMember(Name="ErrorSeverity", EmitDefaultValue=false)]
        public string ErrorSeverity { get; set; }

        /// <summary>
        /// Gets or Sets ErrorCode
        /// </summary>
        [DataMember(Name="ErrorCode", EmitDefaultValue=false)]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Gets or Sets ErrorDescription
        /// </summary>
        [DataMember(Name="ErrorDescription", EmitDefaultValue=false)]
        public string ErrorDescription { get; set; }
    }
}

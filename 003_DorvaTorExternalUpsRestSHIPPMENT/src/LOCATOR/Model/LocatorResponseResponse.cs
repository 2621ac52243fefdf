using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorResponseResponse
    /// </summary>
    [DataContract]
    public class LocatorResponseResponse
    {
        /// <summary>
        /// "1" means success; otherwise Error says why.
        /// </summary>
        [DataMember(Name="ResponseStatusCode", EmitDefaultValue=false)]
        public string ResponseStatusCode { get; set; }

        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [DataMember(Name="Error", EmitDefaultValue=false)]
        public ResponseError Error { get; set; }
    }
}

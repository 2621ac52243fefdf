using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LABELRECOVERYRequestWrapper
    /// </summary>
    [DataContract]
    public class LABELRECOVERYRequestWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LABELRECOVERYRequestWrapper" /> class.
        /// </summary>
        /// <param name="labelRecoveryRequest">LabelRecoveryRequest.</param>
        public LABELRECOVERYRequestWrapper(LabelRecoveryRequest labelRecoveryRequest = default(LabelRecoveryRequest))
        {
            this.LabelRecoveryRequest = labelRecoveryRequest;
        }

        /// <summary>
        /// Gets or Sets LabelRecoveryRequest
        /// </summary>
        [DataMember(Name="LabelRecoveryRequest", EmitDefaultValue=false)]
        public LabelRecoveryRequest LabelRecoveryRequest { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}

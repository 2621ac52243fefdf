using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ResponseAlert
    /// </summary>
    [DataContract]
    public class ResponseAlert
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseAlert" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="description">Description.</param>
        public ResponseAlert(string code = default(string), string description = default(string))
        {
            this.Code = code;
            this.Description = description;
        }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShippingLabelImageFormat
    /// </summary>
    [DataContract]
    public class ShippingLabelImageFormat
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShippingLabelImageFormat" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        public ShippingLabelImageFormat(string code = default(string))
        {
            this.Code = code;
        }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentService
    /// </summary>
    [DataContract]
    public class ShipmentService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentService" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        public ShipmentService(string code = default(string))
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

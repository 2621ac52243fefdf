using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// DimensionsUnitOfMeasurement
    /// </summary>
    [DataContract]
    public class DimensionsUnitOfMeasurement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DimensionsUnitOfMeasurement" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        public DimensionsUnitOfMeasurement(string code = default(string))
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

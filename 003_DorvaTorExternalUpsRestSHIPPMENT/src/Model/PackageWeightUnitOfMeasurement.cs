using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageWeightUnitOfMeasurement
    /// </summary>
    [DataContract]
    public class PackageWeightUnitOfMeasurement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageWeightUnitOfMeasurement" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        public PackageWeightUnitOfMeasurement(string code = default(string))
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

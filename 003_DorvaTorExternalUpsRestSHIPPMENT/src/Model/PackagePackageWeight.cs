using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackagePackageWeight
    /// </summary>
    [DataContract]
    public class PackagePackageWeight
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackagePackageWeight" /> class.
        /// </summary>
        /// <param name="unitOfMeasurement">UnitOfMeasurement.</param>
        /// <param name="weight">Weight.</param>
        public PackagePackageWeight(PackageWeightUnitOfMeasurement unitOfMeasurement = default(PackageWeightUnitOfMeasurement), string weight = default(string))
        {
            this.UnitOfMeasurement = unitOfMeasurement;
            this.Weight = weight;
        }

        /// <summary>
        /// Gets or Sets UnitOfMeasurement
        /// </summary>
        [DataMember(Name="UnitOfMeasurement", EmitDefaultValue=false)]
        public PackageWeightUnitOfMeasurement UnitOfMeasurement { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [DataMember(Name="Weight", EmitDefaultValue=false)]
        public string Weight { get; set; }
    }
}

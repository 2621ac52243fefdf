using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentPackage
    /// </summary>
    [DataContract]
    public class ShipmentPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentPackage" /> class.
        /// </summary>
        /// <param name="packaging">Packaging.</param>
        public ShipmentPackage(PackagePackaging packaging = default(PackagePackaging))
        {
            this.Packaging = packaging;
        }

        /// <summary>
        /// Gets or Sets Packaging
        /// </summary>
        [DataMember(Name="Packaging", EmitDefaultValue=false)]
        public PackagePackaging Packaging { get; set; }

        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [DataMember(Name="Dimensions", EmitDefaultValue=false)]
        public PackageDimensions Dimensions { get; set; }

        /// <summary>
        /// Gets or Sets PackageWeight
        /// </summary>
        [DataMember(Name="PackageWeight", EmitDefaultValue=false)]
        public PackagePackageWeight PackageWeight { get; set; }

        /// <summary>
        /// Gets or Sets PackageServiceOptions
        /// </summary>
        [DataMember(Name="PackageServiceOptions", EmitDefaultValue=false)]
        public PackagePackageServiceOptions PackageServiceOptions { get; set; }
    }
}

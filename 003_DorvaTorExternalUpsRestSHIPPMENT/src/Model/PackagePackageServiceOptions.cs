using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackagePackageServiceOptions
    /// </summary>
    [DataContract]
    public class PackagePackageServiceOptions
    {
        /// <summary>
        /// Gets or Sets DeclaredValue
        /// </summary>
        [DataMember(Name="DeclaredValue", EmitDefaultValue=false)]
        public PackageServiceOptionsDeclaredValue DeclaredValue { get; set; }
    }
}

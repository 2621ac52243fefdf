using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackagePackaging
    /// </summary>
    [DataContract]
    public class PackagePackaging
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackagePackaging" /> class.
        /// </summary>
        /// <param name="code">Code.</param>
        public PackagePackaging(string code = default(string))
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

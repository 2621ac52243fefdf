using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageDimensions
    /// </summary>
    [DataContract]
    public class PackageDimensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageDimensions" /> class.
        /// </summary>
        /// <param name="unitOfMeasurement">UnitOfMeasurement.</param>
        /// <param name="length">Length.</param>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        public PackageDimensions(DimensionsUnitOfMeasurement unitOfMeasurement = default(DimensionsUnitOfMeasurement), string length = default(string), string width = default(string), string height = default(string))
        {
            this.UnitOfMeasurement = unitOfMeasurement;
            this.Length = length;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Gets or Sets UnitOfMeasurement
        /// </summary>
        [DataMember(Name="UnitOfMeasurement", EmitDefaultValue=false)]
        public DimensionsUnitOfMeasurement UnitOfMeasurement { get; set; }

        /// <summary>
        /// Gets or Sets Length
        /// </summary>
        [DataMember(Name="Length", EmitDefaultValue=false)]
        public string Length { get; set; }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        [DataMember(Name="Width", EmitDefaultValue=false)]
        public string Width { get; set; }

        /// <summary>
        /// Gets or Sets Height
        /// </summary>
        [DataMember(Name="Height", EmitDefaultValue=false)]
        public string Height { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequestUnitOfMeasurement
    /// </summary>
    [DataContract]
    public class LocatorRequestUnitOfMeasurement
    {
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}
